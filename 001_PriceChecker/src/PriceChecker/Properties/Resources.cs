/*
 * Supplies the program's images as static properties. Every getter calls Pusty, which builds a new
 * 16x16 Bitmap, so each read returns a separate object that the caller owns. The caller may
 * dispose that object without affecting later reads. The barcode icon is built the same way and
 * then converted through a native icon handle.
 */
using System.Drawing;

namespace PriceChecker.Properties
{
    /// <summary>
    /// The program's pictures. The art itself is not part of this code: each one is a blank
    /// placeholder of the same name.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Shared factory for every property below. It allocates a fresh bitmap on each call, so no
        /// instance is cached or shared between callers.
        /// </summary>
        static Bitmap Pusty() { return new Bitmap(16, 16); }

        /// <summary>
        /// GetHicon creates a Windows icon handle from a newly built bitmap, and Icon.FromHandle
        /// wraps that handle. Every read of barcode repeats this, so reading it once per redraw or
        /// in a loop creates a new handle each time.
        /// </summary>
        internal static Icon barcode { get { return Icon.FromHandle(Pusty().GetHicon()); } }
        /// <summary>
        /// This property and all those below share the same getter. Because nothing is cached, two
        /// reads of the same property are never the same object: ReferenceEquals(_01, _01) is
        /// false.
        /// </summary>
        internal static Bitmap _01 { get { return Pusty(); } }
        internal static Bitmap _02 { get { return Pusty(); } }
        internal static Bitmap _03 { get { return Pusty(); } }
        internal static Bitmap _04 { get { return Pusty(); } }
        internal static Bitmap _05 { get { return Pusty(); } }
        internal static Bitmap _06 { get { return Pusty(); } }
        internal static Bitmap _c { get { return Pusty(); } }
        internal static Bitmap _n { get { return Pusty(); } }
        internal static Bitmap _t { get { return Pusty(); } }
        internal static Bitmap arrow_refresh { get { return Pusty(); } }
        internal static Bitmap barcode2 { get { return Pusty(); } }
        internal static Bitmap bt_minus21 { get { return Pusty(); } }
        internal static Bitmap bt_plus { get { return Pusty(); } }
        internal static Bitmap clipboard_copy { get { return Pusty(); } }
        internal static Bitmap clipboard_sign { get { return Pusty(); } }
        internal static Bitmap copyToolStripMenuItem_Image { get { return Pusty(); } }
        internal static Bitmap evbefen { get { return Pusty(); } }
        internal static Bitmap excel { get { return Pusty(); } }
        internal static Bitmap facebook { get { return Pusty(); } }
        internal static Bitmap help { get { return Pusty(); } }
        internal static Bitmap ic_add { get { return Pusty(); } }
        internal static Bitmap ic_dyskontcena2 { get { return Pusty(); } }
        internal static Bitmap ic_najtanszy { get { return Pusty(); } }
        internal static Bitmap ic_save2 { get { return Pusty(); } }
        internal static Bitmap ic_settings_kopia2 { get { return Pusty(); } }
        internal static Bitmap ico_shell320028 { get { return Pusty(); } }
        internal static Bitmap ico_shell3200281 { get { return Pusty(); } }
        internal static Bitmap ico_shell320028_24x24 { get { return Pusty(); } }
        internal static Bitmap ixmetix_02_kopia { get { return Pusty(); } }
        internal static Bitmap klawiatura_223_223_223 { get { return Pusty(); } }
        internal static Bitmap logo { get { return Pusty(); } }
        internal static Bitmap mc2180_no_back { get { return Pusty(); } }
        internal static Bitmap mc2700_no_back { get { return Pusty(); } }
        internal static Bitmap note { get { return Pusty(); } }
        internal static Bitmap printPreviewToolStripMenuItem_Image { get { return Pusty(); } }
        internal static Bitmap printToolStripMenuItem_Image { get { return Pusty(); } }
        internal static Bitmap shell32_16761 { get { return Pusty(); } }
        internal static Bitmap table { get { return Pusty(); } }
        internal static Bitmap tc26_no_back { get { return Pusty(); } }
        internal static Bitmap understanding { get { return Pusty(); } }
        internal static Bitmap upload { get { return Pusty(); } }
    }
}
