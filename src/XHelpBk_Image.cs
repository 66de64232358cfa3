/*
 * Loads two help background images from a ResourceSet the caller opens, XHELP_BK_NU at index 0 and
 * XHELP_BK_01 at index 1, and returns them by index.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XHelpBk_Image
    {
        const string XHELP_BK_NU_KEYS = "XHELP_BK_NU";
        const string XHELP_BK_01_KEYS = "XHELP_BK_01";

        private Image[] image_xhelpbk;

        const int XHELP_BK_MIN = 0;
        const int XHELP_BK_MAX = 2;

        // Constructor
        public XHelpBk_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xhelpbk = new Image[2] {
                (Image) res_set.GetObject(XHELP_BK_NU_KEYS),
                (Image) res_set.GetObject(XHELP_BK_01_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xhelpbk_get (int seq)
        {
            // Indexes outside 0 to 1 throw IndexOutOfRangeException.
            return this.image_xhelpbk[seq];
        }
    }
}
