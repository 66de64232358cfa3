/*
 * Provides popup sounds as streams over wave resources embedded in the executing assembly. Slots 0
 * and 1 are both read from XPOPUP_WIN_FILE and slot 2 from XPOPUP_LOS_FILE, and stream_xpopup_get
 * returns a slot by index.
 */
namespace Pair_ELNERO
{
    using System;
    using System.IO;
    using System.Reflection;

    public class XPopup_Sound
    {
        public const string XPOPUP_NULL_FILE = "XPOPUP_WIN.wav";
        public const string XPOPUP_WIN_FILE = "XPOPUP_WIN.wav";
        public const string XPOPUP_LOS_FILE = "XPOPUP_LOS.wav";

        // Stream File Array
        // 0: Sound Null
        // 1: WIN
        // 2: LOS
        private Stream[]  stream_xpopup;

        // Constructor
        public XPopup_Sound() 
        {
            UDirectory u_direcotry = new UDirectory();
            string app_dir = u_direcotry.app_directory_get();

            Assembly a = Assembly.GetExecutingAssembly();

            // GetManifestResourceStream returns null for a name that is not embedded, so a missing
            // file leaves a null slot rather than failing here.
            this.stream_xpopup  = new Stream[3] {
                a.GetManifestResourceStream("Pair_ELNERO." 
                    + XPopup_Sound.XPOPUP_WIN_FILE),
                a.GetManifestResourceStream("Pair_ELNERO." 
                    + XPopup_Sound.XPOPUP_WIN_FILE),
                a.GetManifestResourceStream("Pair_ELNERO." 
                    + XPopup_Sound.XPOPUP_LOS_FILE)
            };
        }

        // Get Stream from array
        public Stream stream_xpopup_get(int seq)
        {
            return this.stream_xpopup[seq];
        }
    }
}
