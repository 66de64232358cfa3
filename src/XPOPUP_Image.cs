/*
 * Loads two popup images from a resource set once, in the constructor, into a two-slot array and
 * returns them by index: slot 0 holds the NU image and slot 1 the 01 image.
 */
using System.Drawing;
using System.Resources;

namespace Pair_ELNERO
{
    public class XPopup_Image
    {
        private const string XPOPUP_NU_KEYS = "XPOPUP_NU";
        private const string XPOPUP_01_KEYS = "XPOPUP_01";

        private const int XPOPUP_MIN = 0;
        private const int XPOPUP_MAX = 1;

        Image[] image_xpopup = new System.Drawing.Image[XPOPUP_MAX + 1];

        public XPopup_Image(System.Resources.ResourceSet res_set)
        {
            image_xpopup[XPOPUP_MIN + 0] = (Image)res_set.GetObject(XPOPUP_NU_KEYS);
            image_xpopup[XPOPUP_MIN + 1] = (Image)res_set.GetObject(XPOPUP_01_KEYS);
        }

        public Image image_xpopup_get(int seq)
        {
            // Any seq outside 0 to 1 throws IndexOutOfRangeException.
            return image_xpopup[seq];
        }
    }
}
