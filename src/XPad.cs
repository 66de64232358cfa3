/*
 * Animates one pad as a four-frame open or close and as a blinking finish, one frame per call to
 * directive_time_run. OPEN plays frames 1 to 4 with an opening sound on its first tick, and CLOSE
 * plays 4 down to 1 with a closing sound. Both switch self_status on the first tick, before the
 * animation ends. FINISH and FINISH_BONUS show frame 4 with their own sound, then alternate
 * between frame 1 and no image until DIRECTIVE_TIME_20. The multi-tick directives stay set between
 * ticks and record the last image only on their final tick.
 */
namespace Pair_ELNERO
{
    public class XPad : BObject
    {
        public const int DIRECTIVE_FINISH = 30;
        public const int DIRECTIVE_FINISH_BONUS = 31;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_OPEN = 20;
        public const int DIRECTIVE_CLOSE = 21;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int IMAGE_SEQ_ACT_02 = 2;
        public const int IMAGE_SEQ_ACT_03 = 3;
        public const int IMAGE_SEQ_ACT_04 = 4;
        public const int IMAGE_SEQ_ACT_05 = 5;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_CLOSE = 20;
        public const int SELF_STATUS_OPEN = 21;
        public const int SOUND_SEQ_OPEN = 1;
        public const int SOUND_SEQ_CLOSE = 2;
        public const int SOUND_SEQ_FINISH = 3;
        public const int SOUND_SEQ_BONUS = 4;
        /// <summary>
        /// A 21 by 21 pad at (3, 17) sits inside the 25 by 25 cursor cell at (1, 15) with 2 units
        /// on every side. XPAD_UNIT_X_DIS and XPAD_UNIT_Y_DIS match the cursor step of 25.
        /// </summary>
        public const int XPAD_FRAME_H_INIT = 21;
        public const int XPAD_FRAME_W_INIT = 21;
        public const int XPAD_FRAME_X_INIT = 3;
        public const int XPAD_FRAME_Y_INIT = 17;
        public const int XPAD_UNIT_COL_MAX = 6;
        public const int XPAD_UNIT_COL_MIN = 1;
        /// <summary>
        /// XPAD_UNIT_MIN to XPAD_UNIT_MAX spans 42 values, the same 0 to 41 range as XAIM_AT_MIN to
        /// XAIM_AT_MAX.
        /// </summary>
        public const int XPAD_UNIT_MAX = 41;
        public const int XPAD_UNIT_MIN = 0;
        public const int XPAD_UNIT_ROW_MAX = 7;
        public const int XPAD_UNIT_ROW_MIN = 1;
        public const int XPAD_UNIT_X_DIS = 25;
        public const int XPAD_UNIT_Y_DIS = 25;

        public XPad(int x, int y, int w, int h)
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
        /// One tick: reads the base fields into locals, advances the counter, applies the frame for
        /// that counter value and writes everything back; the frame position never changes here.
        /// </summary>
        public void directive_time_run()
        {
            int self_status = this.self_status_get();
            int image_seq = this.image_seq_get();
            int sound_seq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            if (directive == DIRECTIVE_NULL)
            {
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }
            switch (directive)
            {
                // INIT leaves the pad in SELF_STATUS_CLOSE with frame 1, the state CLOSE ends in,
                // but in a single tick and with no sound.
                case DIRECTIVE_INIT:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_CLOSE;
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // Until DIRECTIVE_TIME_04 the directive stays OPEN, so each call shows the next
                // frame without the caller reissuing it. The opening sound is set only on the
                // first tick and cleared on the next.
                case DIRECTIVE_OPEN:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_OPEN;
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_OPEN;
                            break;

                        case DIRECTIVE_TIME_02:
                            image_seq = IMAGE_SEQ_ACT_02;
                            sound_seq = SOUND_SEQ_NULL;
                            break;

                        case DIRECTIVE_TIME_03:
                            image_seq = IMAGE_SEQ_ACT_03;
                            sound_seq = SOUND_SEQ_NULL;
                            break;

                        case DIRECTIVE_TIME_04:
                            image_seq = IMAGE_SEQ_ACT_04;
                            sound_seq = SOUND_SEQ_NULL;
                            // Only the final frame is recorded, so a recover after OPEN shows the
                            // fully open frame 4.
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // CLOSE mirrors OPEN in reverse order, from frame 4 down to frame 1, and records
                // frame 1 on its last tick.
                case DIRECTIVE_CLOSE:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_CLOSE;
                            image_seq = IMAGE_SEQ_ACT_04;
                            sound_seq = SOUND_SEQ_CLOSE;
                            break;

                        case DIRECTIVE_TIME_02:
                            image_seq = IMAGE_SEQ_ACT_03;
                            sound_seq = SOUND_SEQ_NULL;
                            break;

                        case DIRECTIVE_TIME_03:
                            image_seq = IMAGE_SEQ_ACT_02;
                            sound_seq = SOUND_SEQ_NULL;
                            break;

                        case DIRECTIVE_TIME_04:
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // FINISH sets SELF_STATUS_NULL on its first tick while its blink keeps running on
                // later ticks.
                case DIRECTIVE_FINISH:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_NULL;
                            image_seq = IMAGE_SEQ_ACT_04;
                            sound_seq = SOUND_SEQ_FINISH;
                            break;

                        // Every later tick lands here. An odd counter shows frame 1 and an even
                        // one shows nothing, so the pad blinks each tick: a counter of 7 gives 7 %
                        // 2 == 1 and frame 1, and 8 gives no image.
                        default:
                            if ((time % 2) == 1)
                            {
                                image_seq = IMAGE_SEQ_ACT_01;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            if ((time % 2) == 0)
                            {
                                image_seq = IMAGE_SEQ_NULL;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            // Checked after the parity tests, so on the final tick the image is
                            // cleared whatever the parity, IMAGE_SEQ_NULL is recorded as the last
                            // image, and the directive ends.
                            if (time == DIRECTIVE_TIME_20)
                            {
                                image_seq = IMAGE_SEQ_NULL;
                                sound_seq = SOUND_SEQ_NULL;
                                this.last_image_seq_set(image_seq);
                                directive = DIRECTIVE_NULL;
                                time = DIRECTIVE_TIME_NULL;
                            }
                            break;
                    }
                    break;

                // Same steps as FINISH; only the first-tick sound differs, SOUND_SEQ_BONUS instead
                // of SOUND_SEQ_FINISH.
                case DIRECTIVE_FINISH_BONUS:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_NULL;
                            image_seq = IMAGE_SEQ_ACT_04;
                            sound_seq = SOUND_SEQ_BONUS;
                            break;

                        default:
                            if ((time % 2) == 1)
                            {
                                image_seq = IMAGE_SEQ_ACT_01;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            if ((time % 2) == 0)
                            {
                                image_seq = IMAGE_SEQ_NULL;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            if (time == DIRECTIVE_TIME_20)
                            {
                                image_seq = IMAGE_SEQ_NULL;
                                sound_seq = SOUND_SEQ_NULL;
                                this.last_image_seq_set(image_seq);
                                directive = DIRECTIVE_NULL;
                                time = DIRECTIVE_TIME_NULL;
                            }
                            break;
                    }
                    break;

                // Restores the recorded frame without changing self_status, such as frame 4 after
                // a finished OPEN or no image after FINISH.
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
