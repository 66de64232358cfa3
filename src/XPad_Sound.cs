/*
 * Provides pad sounds as streams over wave resources embedded in the executing assembly, each
 * named "Pair_ELNERO." plus a file name. The constructor requests XPAD_OPEN_FILE for both of its
 * two slots, and stream_xpad_get returns a slot by index.
 */
namespace Pair_ELNERO
{
    using System;
    using System.IO;
    using System.Reflection;

    public class XPad_Sound
    {
        public const string XPAD_NULL_FILE = "XPAD_OPEN.wav";
        public const string XPAD_OPEN_FILE = "XPAD_OPEN.wav";
        public const string XPAD_CLOSE_FILE = "XPAD_CLOSE.wav";
        public const string XPAD_DISPOSE_FILE = "XPAD_DISPOSE.wav";
        public const string XPAD_BONUS_FILE = "XPAD_BONUS.wav";

        // Stream File Array
        // 0: Sound Null
        // 1: Open
        private Stream[]  stream_xpad;

        // Constructor
        public XPad_Sound() 
        {
            UDirectory u_direcotry = new UDirectory();
            string app_dir = u_direcotry.app_directory_get();
            
            Assembly a = Assembly.GetExecutingAssembly();

            // loading wav file libraris
            this.stream_xpad = new Stream[2] {
                a.GetManifestResourceStream("Pair_ELNERO." 
                    + XPad_Sound.XPAD_OPEN_FILE),
                a.GetManifestResourceStream("Pair_ELNERO." 
                    + XPad_Sound.XPAD_OPEN_FILE)
            };
        }

        // Get Stream from array
        public Stream stream_xpad_get(int seq)
        {
            // Returns the same Stream object on each call, so reading it advances its position for
            // later callers. Indexes other than 0 and 1 throw IndexOutOfRangeException.
            return this.stream_xpad[seq];
        }
    }
}
