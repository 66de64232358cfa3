/*
 * Reads two main-screen background images from the given ResourceSet at construction, storing
 * XMAIN_BK_NU at index 0 and XMAIN_BK_01 at index 1 for lookup by index.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XMainBk_Image
    {
        const string XMAIN_BK_NU_KEYS = "XMAIN_BK_NU";
        const string XMAIN_BK_01_KEYS = "XMAIN_BK_01";

        private Image[] image_xmainbk;

        /// <summary>
        /// Valid seq values run from XMAIN_BK_MIN up to, but not including, XMAIN_BK_MAX, which
        /// equals the array length.
        /// </summary>
        const int XMAIN_BK_MIN = 0;
        const int XMAIN_BK_MAX = 2;

        // Constructor
        public XMainBk_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xmainbk = new Image[2] {
                (Image) res_set.GetObject(XMAIN_BK_NU_KEYS),
                (Image) res_set.GetObject(XMAIN_BK_01_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xmainbk_get (int seq)
        {
            return this.image_xmainbk[seq];
        }
    }
}
