/*
 * Loads 22 unit images from a ResourceSet supplied by the caller and returns them by index. The
 * constructor fetches every key once and casts each object to Image, and image_xunit_get reads
 * from the filled array.
 */
namespace Pair_ELNERO
{
    using System.Resources;
    using System.Drawing;
    
    public class XUnit_Image
    {
        /// <summary>
        /// Key order matches array order: XUNIT_NU is slot 0, and XUNIT_01 to XUNIT_21 fill slots 1
        /// to 21.
        /// </summary>
        const string XUNIT_NU_KEYS = "XUNIT_NU";
        const string XUNIT_01_KEYS = "XUNIT_01";
        const string XUNIT_02_KEYS = "XUNIT_02";
        const string XUNIT_03_KEYS = "XUNIT_03";
        const string XUNIT_04_KEYS = "XUNIT_04";
        const string XUNIT_05_KEYS = "XUNIT_05";
        const string XUNIT_06_KEYS = "XUNIT_06";
        const string XUNIT_07_KEYS = "XUNIT_07";
        const string XUNIT_08_KEYS = "XUNIT_08";
        const string XUNIT_09_KEYS = "XUNIT_09";
        const string XUNIT_10_KEYS = "XUNIT_10";
        const string XUNIT_11_KEYS = "XUNIT_11";
        const string XUNIT_12_KEYS = "XUNIT_12";
        const string XUNIT_13_KEYS = "XUNIT_13";
        const string XUNIT_14_KEYS = "XUNIT_14";
        const string XUNIT_15_KEYS = "XUNIT_15";
        const string XUNIT_16_KEYS = "XUNIT_16";
        const string XUNIT_17_KEYS = "XUNIT_17";
        const string XUNIT_18_KEYS = "XUNIT_18";
        const string XUNIT_19_KEYS = "XUNIT_19";
        const string XUNIT_20_KEYS = "XUNIT_20";
        const string XUNIT_21_KEYS = "XUNIT_21";

        /// <summary>
        /// For example, seq 7 returns the image stored under XUNIT_07, while seq 22 or any negative
        /// seq throws IndexOutOfRangeException.
        /// </summary>
        private Image[] image_xunit;

        const int XUNIT_MIN = 0;
        const int XUNIT_MAX = 2;

        // Constructor
        public XUnit_Image(ResourceSet res_set) 
        {
            // Loading image from ResouceSet
            this.image_xunit = new Image[22] { 
                (Image) res_set.GetObject(XUNIT_NU_KEYS),
                (Image) res_set.GetObject(XUNIT_01_KEYS),
                (Image) res_set.GetObject(XUNIT_02_KEYS),
                (Image) res_set.GetObject(XUNIT_03_KEYS),
                (Image) res_set.GetObject(XUNIT_04_KEYS),
                (Image) res_set.GetObject(XUNIT_05_KEYS),
                (Image) res_set.GetObject(XUNIT_06_KEYS),
                (Image) res_set.GetObject(XUNIT_07_KEYS),
                (Image) res_set.GetObject(XUNIT_08_KEYS),
                (Image) res_set.GetObject(XUNIT_09_KEYS),
                (Image) res_set.GetObject(XUNIT_10_KEYS),
                (Image) res_set.GetObject(XUNIT_11_KEYS),
                (Image) res_set.GetObject(XUNIT_12_KEYS),
                (Image) res_set.GetObject(XUNIT_13_KEYS),
                (Image) res_set.GetObject(XUNIT_14_KEYS),
                (Image) res_set.GetObject(XUNIT_15_KEYS),
                (Image) res_set.GetObject(XUNIT_16_KEYS),
                (Image) res_set.GetObject(XUNIT_17_KEYS),
                (Image) res_set.GetObject(XUNIT_18_KEYS),
                (Image) res_set.GetObject(XUNIT_19_KEYS),
                (Image) res_set.GetObject(XUNIT_20_KEYS),
                (Image) res_set.GetObject(XUNIT_21_KEYS)
            };
        }

        // Methods
        // Get Image from Image Arrays
        public Image image_xunit_get (int seq)
        {
            // Returns the shared Image object, not a copy. A key absent from the ResourceSet gives
            // a null entry, because GetObject returns null and casting null to Image succeeds. An
            // entry of another type throws InvalidCastException when the object is built.
            return this.image_xunit[seq];
        }
    }
}
