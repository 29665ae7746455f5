/*
 * Wraps one ProgressBar that fills a bordered 400x30 panel. Callers drive it through the public
 * progressBar1 field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.UserControls
{
    /// <summary>
    /// Panel z paskiem postępu operacji.
    /// </summary>
    public class ucProgress : UserControl
    {
        public ProgressBar progressBar1;

        public ucProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // progressBar1
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            // ucProgress
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.progressBar1);
            this.Name = "ucProgress";
            this.Size = new Size(400, 30);
            this.ResumeLayout(false);
        }
    }
}
