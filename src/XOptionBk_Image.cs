/*
 * Loads two option-screen backgrounds from the caller's ResourceSet, XOPTION_BK_NU and then
 * XOPTION_BK_01, and returns one by index.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XOptionBk_Image
    {
        const string XOPTION_BK_NU_KEYS = "XOPTION_BK_NU";
        const string XOPTION_BK_01_KEYS = "XOPTION_BK_01";

        private Image[]  image_xoptionbk;

        const int XOPTION_BK_MIN = 0;
        const int XOPTION_BK_MAX = 2;

        // Constructor
        public XOptionBk_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xoptionbk = new Image[2] {
                (Image) res_set.GetObject(XOPTION_BK_NU_KEYS),
                (Image) res_set.GetObject(XOPTION_BK_01_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xoptionbk_get (int seq)
        {
            // seq 0 gives the NU image and 1 gives the 01 image; other values throw
            // IndexOutOfRangeException.
            return this.image_xoptionbk[seq];
        }
    }
}
