namespace Pair_ELNERO
{
    /// <summary>
    /// Bonus marker. The three Show directives each pick one of three images, and every directive
    /// completes in a single tick.
    /// </summary>
    public class XBonusTip : BObject
    {
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
        public const int DIRECTIVE_SHOW_01 = 0x15;
        public const int DIRECTIVE_SHOW_02 = 0x16;
        public const int DIRECTIVE_SHOW_03 = 0x17;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int IMAGE_SEQ_ACT_02 = 2;
        public const int IMAGE_SEQ_ACT_03 = 3;
        public const int SELF_STATUS_HIDE = 30;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_SHOW = 20;
        public const int XBONUSTIP_FRAME_H_INIT = 11;
        public const int XBONUSTIP_FRAME_W_INIT = 11;
        public const int XBONUSTIP_FRAME_X1_INIT = 0x97;
        public const int XBONUSTIP_FRAME_X2_INIT = 0xa3;
        public const int XBONUSTIP_FRAME_X3_INIT = 0xaf;
        public const int XBONUSTIP_FRAME_Y1_INIT = 1;
        public const int XBONUSTIP_FRAME_Y2_INIT = 1;
        public const int XBONUSTIP_FRAME_Y3_INIT = 1;

        public XBonusTip(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(0);
            this.image_seq_set(0);
            this.sound_seq_set(0);
            this.directive_set(0);
            this.directive_time_set(0);
        }

        /// <summary>
        /// One tick of the directive machine. Time is raised before the switch, so each case
        /// matches time 1 and then resets directive and time to 0.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // Idle ticks blank the image and sound.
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

                case 0x15:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 20;
                            iSeq = 1;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                case 0x16:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 20;
                            iSeq = 2;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                case 0x17:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 20;
                            iSeq = 3;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Hide shows image 0 and saves it as the last image, so a later Recover keeps the
                // marker hidden.
                case 0x1e:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 30;
                            iSeq = 0;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Brings back whichever Show image was saved last, or 0 if the marker was hidden.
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
    }
}
