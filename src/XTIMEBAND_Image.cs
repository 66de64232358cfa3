/*
 * Reads five time-band images from a resource set in the constructor, each key into its own array
 * slot, and returns them by index through the getter; the images are not reloaded later.
 */
using System.Drawing;
using System.Resources;

namespace Pair_ELNERO
{
    public class XTimeBand_Image
    {
        private const string XTIME_BAND_NU_KEYS = "XTIME_BAND_NU";
        private const string XTIME_BAND_01_KEYS = "XTIME_BAND_01";
        private const string XTIME_BAND_02_KEYS = "XTIME_BAND_02";
        private const string XTIME_BAND_03_KEYS = "XTIME_BAND_03";
        private const string XTIME_BAND_04_KEYS = "XTIME_BAND_04";

        private const int XTimeBand_MIN = 0;
        private const int XTimeBand_MAX = 4;

        /// <summary>
        /// Sized MAX + 1 so that indices 0 through 4 all fit, giving five slots.
        /// </summary>
        Image[] image_xtimeband = new Image[XTimeBand_MAX + 1];

        public XTimeBand_Image(System.Resources.ResourceSet res_set)
        {
            // A missing key makes GetObject return null, which the cast passes through, so that
            // slot stays null.
            image_xtimeband[XTimeBand_MIN + 0] = (Image)res_set.GetObject(XTIME_BAND_NU_KEYS);
            image_xtimeband[XTimeBand_MIN + 1] = (Image)res_set.GetObject(XTIME_BAND_01_KEYS);
            image_xtimeband[XTimeBand_MIN + 2] = (Image)res_set.GetObject(XTIME_BAND_02_KEYS);
            image_xtimeband[XTimeBand_MIN + 3] = (Image)res_set.GetObject(XTIME_BAND_03_KEYS);
            image_xtimeband[XTimeBand_MIN + 4] = (Image)res_set.GetObject(XTIME_BAND_04_KEYS);
        }

        public Image image_xtimeband_get(int seq)
        {
            // seq is the array index itself, so only 0 to 4 are valid.
            return image_xtimeband[seq];
        }
    }
}
