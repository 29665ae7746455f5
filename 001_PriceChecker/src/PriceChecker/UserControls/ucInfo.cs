/*
 * Shows a status message in a bordered panel. Show(string) sets the text, makes the control
 * visible and repaints it at once, so the message appears even while the UI thread stays busy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.UserControls
{
    /// <summary>
    /// Panel z komunikatem o trwającej operacji. Tag etykiety label1 przechowuje postęp (int).
    /// </summary>
    public class ucInfo : UserControl
    {
        public Label label1;

        public ucInfo()
        {
            InitializeComponent();
        }

        public void Show(string tekst)
        {
            label1.Text = tekst;
            Show();
            Refresh();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // label1
            this.label1.Dock = DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Tag = 0;
            this.label1.Text = "";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // ucInfo
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "ucInfo";
            this.Size = new Size(400, 140);
            this.ResumeLayout(false);
        }
    }
}
