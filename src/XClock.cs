/*
 * Holds the clock's single picture. DIRECTIVE_INIT shows it under SELF_STATUS_INIT, and
 * DIRECTIVE_RECOVER_LAST_IMAGE shows it again after idle ticks have blanked it. Both are one-shot
 * steps that directive_time_run runs on one tick before the object returns to no directive.
 */
namespace Pair_ELNERO
{
    public class XClock : BObject
    {
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int SELF_STATUS_INIT = 10;
        /// <summary>
        /// A 12 by 12 frame at x = 3, y = 0, near the top-left corner of the 178 by 180 main body.
        /// </summary>
        public const int XCLOCK_FRAME_H_INIT = 12;
        public const int XCLOCK_FRAME_W_INIT = 12;
        public const int XCLOCK_FRAME_X_INIT = 3;
        public const int XCLOCK_FRAME_Y_INIT = 0;

        public XClock(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(SELF_STATUS_NULL);
            this.image_seq_set(IMAGE_SEQ_NULL);
            this.sound_seq_set(SOUND_SEQ_NULL);
            this.directive_set(DIRECTIVE_NULL);
            this.directive_time_set(DIRECTIVE_TIME_NULL);
        }

        /// <summary>
        /// A directive other than INIT or RECOVER_LAST_IMAGE matches no case, so on such a tick
        /// only the counter changes.
        /// </summary>
        public void directive_time_run()
        {
            int self_status = this.self_status_get();
            int image_seq = this.image_seq_get();
            int sound_seq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // An idle tick clears image and sound, so the clock picture is present only on the
            // tick a directive sets it. last_image_seq keeps it for recovery.
            if (directive == DIRECTIVE_NULL)
            {
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }
            switch (directive)
            {
                case DIRECTIVE_INIT:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_INIT;
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                case DIRECTIVE_RECOVER_LAST_IMAGE:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            image_seq = this.last_image_seq_get();
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;
            }
            this.self_status_set(self_status);
            this.image_seq_set(image_seq);
            this.sound_seq_set(sound_seq);
            this.directive_set(directive);
            this.directive_time_set(time);
        }
    }
}
