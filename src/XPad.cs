namespace Pair_ELNERO
{
    /// <summary>
    /// One tile. Open and Close play a four-frame animation, and Finish and Finish Bonus flash the
    /// tile for about 20 ticks before blanking it.
    /// </summary>
    public class XPad : BObject
    {
        public const int DIRECTIVE_FINISH = 30;
        public const int DIRECTIVE_FINISH_BONUS = 0x1f;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_OPEN = 20;
        public const int DIRECTIVE_CLOSE = 0x15;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int IMAGE_SEQ_ACT_02 = 2;
        public const int IMAGE_SEQ_ACT_03 = 3;
        public const int IMAGE_SEQ_ACT_04 = 4;
        public const int IMAGE_SEQ_ACT_05 = 5;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_CLOSE = 20;
        public const int SELF_STATUS_OPEN = 0x15;
        public const int SOUND_SEQ_OPEN = 1;
        public const int SOUND_SEQ_CLOSE = 2;
        public const int SOUND_SEQ_FINISH = 3;
        public const int SOUND_SEQ_BONUS = 4;
        public const int XPAD_FRAME_H_INIT = 0x15;
        public const int XPAD_FRAME_W_INIT = 0x15;
        public const int XPAD_FRAME_X_INIT = 3;
        public const int XPAD_FRAME_Y_INIT = 0x11;
        public const int XPAD_UNIT_COL_MAX = 6;
        public const int XPAD_UNIT_COL_MIN = 1;
        public const int XPAD_UNIT_MAX = 0x29;
        public const int XPAD_UNIT_MIN = 0;
        public const int XPAD_UNIT_ROW_MAX = 7;
        public const int XPAD_UNIT_ROW_MIN = 1;
        public const int XPAD_UNIT_X_DIS = 0x19;
        public const int XPAD_UNIT_Y_DIS = 0x19;

        public XPad(int x, int y, int w, int h)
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
        /// Advances one tick. Multi-frame directives step through frames by time and reset
        /// directive and time only on their last frame, so they must not be replaced partway
        /// through.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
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
                            sStatus = 20;
                            iSeq = 1;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Open runs over ticks 1 to 4, showing images 1 to 4 with the open sound only on
                // the first tick, and saves image 4 at the end.
                case 20:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 0x15;
                            iSeq = 1;
                            xSeq = 1;
                            break;

                        case 2:
                            iSeq = 2;
                            xSeq = 0;
                            break;

                        case 3:
                            iSeq = 3;
                            xSeq = 0;
                            break;

                        case 4:
                            iSeq = 4;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Close plays the frames in reverse, 4 down to 1, with the close sound on the
                // first tick.
                case 0x15:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 20;
                            iSeq = 4;
                            xSeq = 2;
                            break;

                        case 2:
                            iSeq = 3;
                            xSeq = 0;
                            break;

                        case 3:
                            iSeq = 2;
                            xSeq = 0;
                            break;

                        case 4:
                            iSeq = 1;
                            xSeq = 0;
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                // Finish plays its sound at tick 1, then alternates image 1 on odd ticks and 0 on
                // even ticks, ending blank at tick 20 and saving 0 so Recover keeps the tile
                // empty.
                case 30:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 0;
                            iSeq = 4;
                            xSeq = 3;
                            break;

                        default:
                            if ((time % 2) == 1)
                            {
                                iSeq = 1;
                                xSeq = 0;
                            }
                            if ((time % 2) == 0)
                            {
                                iSeq = 0;
                                xSeq = 0;
                            }
                            // Checked after the parity tests, so tick 20 ends blank.
                            if (time == 20)
                            {
                                iSeq = 0;
                                xSeq = 0;
                                this.last_image_seq_set(iSeq);
                                directive = 0;
                                time = 0;
                            }
                            break;
                    }
                    break;

                // Same flash as Finish, but with the bonus sound.
                case 0x1f:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 0;
                            iSeq = 4;
                            xSeq = 4;
                            break;

                        default:
                            if ((time % 2) == 1)
                            {
                                iSeq = 1;
                                xSeq = 0;
                            }
                            if ((time % 2) == 0)
                            {
                                iSeq = 0;
                                xSeq = 0;
                            }
                            if (time == 20)
                            {
                                iSeq = 0;
                                xSeq = 0;
                                this.last_image_seq_set(iSeq);
                                directive = 0;
                                time = 0;
                            }
                            break;
                    }
                    break;

                // Restores the image saved by the last completed directive.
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
