/*
 * Holds two high-score background images read once from the caller's ResourceSet: XHISCORE_BK_NU
 * at index 0 and XHISCORE_BK_01 at index 1.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XHiscoreBk_Image
    {
        const string XHISCORE_BK_NU_KEYS = "XHISCORE_BK_NU";
        const string XHISCORE_BK_01_KEYS = "XHISCORE_BK_01";

        /// <summary>
        /// Each get returns the same Image object, not a copy, so disposing it affects later
        /// callers.
        /// </summary>
        private Image[] image_xhiscorebk;

        const int XHISCORE_BK_MIN = 0;
        const int XHISCORE_BK_MAX = 2;

        // Constructor
        public XHiscoreBk_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xhiscorebk = new Image[2] {
                (Image) res_set.GetObject(XHISCORE_BK_NU_KEYS),
                (Image) res_set.GetObject(XHISCORE_BK_01_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xhiscorebk_get (int seq)
        {
            return this.image_xhiscorebk[seq];
        }
    }
}
