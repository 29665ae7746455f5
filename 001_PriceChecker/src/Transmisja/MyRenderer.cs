/*
 * Gives ToolStrip menus a renderer that paints with a custom color table. The selected-item color
 * depends on Parametry.UseSkin, and the selection gradient runs from orange to yellow.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Transmisja
{
    class MyRenderer : ToolStripProfessionalRenderer

    {
        /// <summary>
        /// Hands a MyColors table to the base renderer, which reads the overridden colors whenever
        /// it paints a menu.
        /// </summary>
        public MyRenderer() : base(new MyColors()) { }

    }

    class MyColors : ProfessionalColorTable
    {
        /// <summary>
        /// Parametry.UseSkin is read on each access, so a change takes effect at the next repaint:
        /// true gives dark gray (63,63,63), false gives SystemColors.HighlightText.
        /// </summary>
        public override Color MenuItemSelected { get { if (Parametry.UseSkin == true) { return Color.FromArgb(63, 63, 63); } return SystemColors.HighlightText;} }
        public override Color MenuItemSelectedGradientBegin { get { return Color.Orange; } }
        public override Color MenuItemSelectedGradientEnd { get { return Color.Yellow; } }
        public Color bt_bc = Color.FromArgb(53, 152, 219);
        public Color bt_fc = Color.White;
        public int bt_size = 8;
        public Color cm_bc = Color.FromArgb(43, 43, 43);

        public Color cm_fc = Color.White;

        public Color dgv_bc = Color.FromArgb(95, 95, 95);

        public Color f_bc = Color.FromArgb(95, 95, 95);

        public Color f_fc = Color.White;

    }

}
