namespace Pair_ELNERO
{
    /// <summary>
    /// Level indicator. The visibled flag decides whether Init 2 shows it or blanks it.
    /// </summary>
    public class XLevel : BObject
    {
        /// <summary>
        /// Read only by the Init 2 directive; changing it has no effect until that directive runs
        /// again.
        /// </summary>
        public bool visibled;
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_INIT_2 = 11;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
        public const int DIRECTIVE_SHOW = 20;
        public const int IMAGE_SEQ_01 = 1;
        public const int IMAGE_SEQ_02 = 2;
        public const int SELF_STATUS_INIT = 10;
        public const int XLEVEL_FRAME_H_INIT = 11;
        public const int XLEVEL_FRAME_W_INIT = 7;
        public const int XLEVEL_FRAME_X_INIT = 0x2a;
        public const int XLEVEL_FRAME_Y_INIT = 0xa8;
        public const int XLEVEL_UNIT_MAX = 5;
        public const int XLEVEL_UNIT_MIN = 0;
        /// <summary>
        /// Level marks sit 9 pixels apart along one row; y does not change between them.
        /// </summary>
        public const int XLEVEL_UNIT_X_DIS = 9;
        public const int XLEVEL_UNIT_Y_DIS = 0;

        public XLevel(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(0);
            this.image_seq_set(0);
            this.sound_seq_set(0);
            this.visibled_set(false);
            this.directive_set(0);
            this.directive_time_set(0);
        }

        /// <summary>
        /// One tick of the directive machine. Each case finishes at time 1 and resets directive and
        /// time to 0.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // With no directive pending, the image is blanked every tick.
            if (directive == 0)
            {
                iSeq = 0;
                xSeq = 0;
            }
            switch (directive)
            {
                case 10:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 10;
                            iSeq = 1;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Init 2 saves image 2 or 0 as the last image, so a later Recover reproduces the
                // same visibility.
                case 11:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 10;
                            if (this.visibled_get())
                            {
                                iSeq = 2;
                                xSeq = 0;
                            }
                            else
                            {
                                iSeq = 0;
                                xSeq = 0;
                            }
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Restores the image saved by the last Init or Init 2.
                case 0x63:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            iSeq = this.last_image_seq_get();
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;
            }
            this.self_status_set(sStatus);
            this.image_seq_set(iSeq);
            this.sound_seq_set(xSeq);
            this.directive_set(directive);
            this.directive_time_set(time);
        }

        public bool visibled_get()
        {
            return this.visibled;
        }

        public void visibled_set(bool b)
        {
            this.visibled = b;
        }
    }
}
