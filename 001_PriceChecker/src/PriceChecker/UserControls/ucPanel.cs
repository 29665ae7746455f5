/*
 * Builds, in code, a bordered white 320x90 panel with one label that fills it and centres its
 * text. Callers set labelInfo.Text themselves, because the control has no other members.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.UserControls
{
    /// <summary>
    /// Panel z komunikatem o trwającej operacji, kładziony na środku okna.
    /// </summary>
    public class ucPanel : UserControl
    {
        public Label labelInfo;

        public ucPanel()
        {
            labelInfo = new Label();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            labelInfo.Font = new Font("Tahoma", 10f);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            Size = new Size(320, 90);
            Controls.Add(labelInfo);
        }
    }
}
