/*
 * Reads three selection images from the supplied ResourceSet at construction and returns them by
 * index: 0 is XMAIN_SELE_NU, 1 is XMAIN_SELE_01 and 2 is XMAIN_SELE_02.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;

    public class XMainSele_Image
    {
        const string XMAIN_SELE_NU_KEYS = "XMAIN_SELE_NU";
        const string XMAIN_SELE_01_KEYS = "XMAIN_SELE_01";
        const string XMAIN_SELE_02_KEYS = "XMAIN_SELE_02";

        private Image[] image_xmainsele;

        const int XMAIN_SELE_MIN = 0;
        /// <summary>
        /// XMAIN_SELE_MAX equals the array length 3, so seq must be 0, 1 or 2; any other value
        /// throws IndexOutOfRangeException.
        /// </summary>
        const int XMAIN_SELE_MAX = 3;

        // Constructor
        public XMainSele_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xmainsele = new Image[3] {
                (Image) res_set.GetObject(XMAIN_SELE_NU_KEYS),
                (Image) res_set.GetObject(XMAIN_SELE_01_KEYS),
                (Image) res_set.GetObject(XMAIN_SELE_02_KEYS),
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xmainsele_get (int seq)
        {
            return this.image_xmainsele[seq];
        }
    }
}
