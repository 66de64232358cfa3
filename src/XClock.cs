namespace Pair_ELNERO
{
    /// <summary>
    /// Clock face. It has only Init and Recover, each of which sets the single image and finishes
    /// in one tick.
    /// </summary>
    public class XClock : BObject
    {
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int SELF_STATUS_INIT = 10;
        public const int XCLOCK_FRAME_H_INIT = 12;
        public const int XCLOCK_FRAME_W_INIT = 12;
        public const int XCLOCK_FRAME_X_INIT = 3;
        public const int XCLOCK_FRAME_Y_INIT = 0;

        public XClock(int x, int y, int w, int h)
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
        /// Raising time before the switch makes the one-shot cases match time 1.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // With no directive pending, the image is 0 on every tick, so Recover is what redraws
            // the clock.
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
