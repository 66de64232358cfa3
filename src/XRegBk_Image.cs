/*
 * Reads two background images keyed XREG_BK_NU and XREG_BK_01 from the given ResourceSet into
 * indexes 0 and 1, and returns them by index.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XRegBk_Image
    {
        const string XREG_BK_NU_KEYS = "XREG_BK_NU";
        const string XREG_BK_01_KEYS = "XREG_BK_01";

        /// <summary>
        /// A key missing from the ResourceSet leaves a null entry, because GetObject then returns
        /// null and the cast passes it through.
        /// </summary>
        private Image[] image_xregbk;

        const int XREG_BK_MIN = 0;
        const int XREG_BK_MAX = 2;

        // Constructor
        public XRegBk_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xregbk = new Image[2] {
                (Image) res_set.GetObject(XREG_BK_NU_KEYS),
                (Image) res_set.GetObject(XREG_BK_01_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xregbk_get (int seq)
        {
            return this.image_xregbk[seq];
        }
    }
}
