/*
 * Moves a selection cursor over a grid of 7 columns by 6 rows of 25-unit cells, one cell per
 * directive, and blinks it while it rests. Callers set a directive and then call
 * directive_time_run once per tick. That method reads the state held in BObject, advances the
 * per-directive counter, and writes back status, image, sound, directive and counter together.
 * Each GO step moves the frame one cell, wraps at the edges, keeps aim_at_xpad in line with the
 * new cell, and hands over to KEEP. KEEP swaps between two images every KEEPTIME_DEFA ticks.
 */
namespace Pair_ELNERO
{
    public class XAim : BObject
    {
        public const int AIM_COMBO_FINISH_NULL = 0;
        public const int AIM_COMBO_FINISH_ZERO = 0;
        public const int AIM_NORMAL_FINISH_NULL = 0;
        public const int AIM_NORMAL_FINISH_ZERO = 0;
        public const int AIM_OPEN_MAX_A = 3;
        public const int AIM_OPEN_MAX_B = 4;
        public const int AIM_OPEN_MIN = 1;
        public const int AIM_OPEN_NULL = 0;
        public const int AIM_OPEN_TOTAL_NULL = 0;
        public const int AIM_OPEN_TOTAL_ZERO = 0;
        public const int DIRECTIVE_FINISH = 30;
        public const int DIRECTIVE_GO_D = 23;
        public const int DIRECTIVE_GO_L = 20;
        public const int DIRECTIVE_GO_R = 21;
        public const int DIRECTIVE_GO_U = 22;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_KEEP = 11;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int IMAGE_SEQ_ACT_02 = 2;
        public const int IMAGE_SEQ_ACT_CL = 3;
        public const int IMAGE_TRANSPARENT_X = 3;
        public const int IMAGE_TRANSPARENT_Y = 3;
        /// <summary>
        /// KEEP counts keeptime up to this limit before swapping images, so with one call per tick
        /// the resting cursor changes image every 10 ticks.
        /// </summary>
        public const int KEEPTIME_DEFA = 10;
        public const int KEEPTIME_NULL = 0;
        public const int KEEPTIME_ZERO = 0;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_KEEP = 20;
        public const int SELF_STATUS_MOVE = 30;
        /// <summary>
        /// Row-major index of the cell under the cursor, 0 to 41 with 7 cells per row. A one-column
        /// move changes it by 1 and a one-row move by XAIM_AT_ROW_JUMP. Example: x = 51, y = 40 is
        /// column 2 of row 1, index 2 + 7 = 9.
        /// </summary>
        private int aim_at_xpad;
        /// <summary>
        /// This field and aim_normal_finish, aim_open_max, aim_open_total and aim_open_xpad are
        /// only stored and returned through their accessors; directive_time_run neither reads nor
        /// changes them.
        /// </summary>
        private int aim_combo_finish;
        private int aim_normal_finish;
        private int aim_open_max;
        private int aim_open_total;
        private int aim_open_xpad;
        /// <summary>
        /// Tick counter for the KEEP blink. It starts at KEEPTIME_DEFA, so the first KEEP tick
        /// already passes the limit (10 + 1 = 11) and swaps the image at once.
        /// </summary>
        private int keeptime;
        /// <summary>
        /// XAIM_AT_ALL_JUMP is the cell count, 7 * 6 = 42. A vertical move that wraps adds or
        /// removes it so the index keeps its column, and XAIM_AT_MAX is that count minus one.
        /// </summary>
        public const int XAIM_AT_ALL_JUMP = 42;
        public const int XAIM_AT_COL_JUMP = 1;
        public const int XAIM_AT_MAX = 41;
        public const int XAIM_AT_MIN = 0;
        public const int XAIM_AT_ROW_JUMP = 7;
        /// <summary>
        /// Columns sit at x = 1, 26, 51, 76, 101, 126, 151 and rows at y = 15, 40, 65, 90, 115,
        /// 140, one XAIM_UNIT_X_DIS or XAIM_UNIT_Y_DIS apart. The MIN and MAX pairs are therefore
        /// the first and last cell positions.
        /// </summary>
        public const int XAIM_FRAME_H_INIT = 25;
        public const int XAIM_FRAME_W_INIT = 25;
        public const int XAIM_FRAME_X_INIT = 1;
        public const int XAIM_FRAME_X_MAX = 151;
        public const int XAIM_FRAME_X_MIN = 1;
        public const int XAIM_FRAME_Y_INIT = 15;
        public const int XAIM_FRAME_Y_MAX = 140;
        public const int XAIM_FRAME_Y_MIN = 15;
        public const int XAIM_UNIT_X_DIS = 25;
        public const int XAIM_UNIT_Y_DIS = 25;

        /// <summary>
        /// aim_at_xpad starts at cell 0 whatever x and y are passed, so the index matches the frame
        /// only when the cursor is placed at XAIM_FRAME_X_INIT, XAIM_FRAME_Y_INIT.
        /// </summary>
        public XAim(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(SELF_STATUS_NULL);
            this.image_seq_set(IMAGE_SEQ_NULL);
            this.sound_seq_set(SOUND_SEQ_NULL);
            this.aim_at_xpad_set(XAIM_AT_MIN);
            this.aim_open_xpad_set(AIM_OPEN_NULL);
            this.aim_open_max_set(AIM_OPEN_MAX_A);
            this.aim_normal_finish_set(AIM_NORMAL_FINISH_ZERO);
            this.aim_combo_finish_set(AIM_COMBO_FINISH_ZERO);
            this.aim_open_total_set(AIM_OPEN_TOTAL_ZERO);
            this.keeptime_set(KEEPTIME_DEFA);
            this.directive_set(DIRECTIVE_NULL);
            this.directive_time_set(DIRECTIVE_TIME_NULL);
        }

        public void aim_at_xpad_set(int at_xpad)
        {
            this.aim_at_xpad = at_xpad;
        }

        public int aim_at_xpad_get()
        {
            return this.aim_at_xpad;
        }

        public void aim_open_xpad_set(int open)
        {
            this.aim_open_xpad = open;
        }

        public int aim_open_xpad_get()
        {
            return this.aim_open_xpad;
        }

        public void aim_open_max_set(int max)
        {
            this.aim_open_max = max;
        }

        public int aim_open_max_get()
        {
            return this.aim_open_max;
        }

        public void aim_normal_finish_set(int c)
        {
            this.aim_normal_finish = c;
        }

        public int aim_normal_finish_get()
        {
            return this.aim_normal_finish;
        }

        public void aim_combo_finish_set(int c)
        {
            this.aim_combo_finish = c;
        }

        public int aim_combo_finish_get()
        {
            return this.aim_combo_finish;
        }

        public void aim_open_total_set(int t)
        {
            this.aim_open_total = t;
        }

        public int aim_open_total_get()
        {
            return this.aim_open_total;
        }

        public void keeptime_set(int t)
        {
            this.keeptime = t;
        }

        public int keeptime_get()
        {
            return this.keeptime;
        }

        /// <summary>
        /// Wraps an out-of-range x to the opposite edge instead of clamping it: 0 becomes 151 and
        /// 152 becomes 1, while values in 1..151 pass unchanged.
        /// </summary>
        private void frame_x_check(ref int x)
        {
            if (x < XAIM_FRAME_X_MIN)
            {
                x = XAIM_FRAME_X_MAX;
            }
            if (x > XAIM_FRAME_X_MAX)
            {
                x = XAIM_FRAME_X_MIN;
            }
        }

        /// <summary>
        /// Same wrap for y over 15..140: 14 becomes 140 and 141 becomes 15.
        /// </summary>
        private void frame_y_check(ref int y)
        {
            if (y < XAIM_FRAME_Y_MIN)
            {
                y = XAIM_FRAME_Y_MAX;
            }
            if (y > XAIM_FRAME_Y_MAX)
            {
                y = XAIM_FRAME_Y_MIN;
            }
        }

        private void aim_open_xpad_check(ref int a)
        {
            this.frame_x_get();
            this.frame_y_get();
        }

        /// <summary>
        /// State is copied into locals, changed by at most one case, and written back at the end. A
        /// directive that finishes in this tick leaves directive and counter reset for the next
        /// call. For a directive with no case, only the counter changes.
        /// </summary>
        public void directive_time_run()
        {
            int self_status = this.self_status_get();
            int image_seq = this.image_seq_get();
            int sound_seq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // While idle, image and sound are cleared on every tick, so a one-shot step's image
            // and sound last only for the tick it runs. last_image_seq keeps the image for
            // DIRECTIVE_RECOVER_LAST_IMAGE.
            if (directive == DIRECTIVE_NULL)
            {
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }
            switch (directive)
            {
                case DIRECTIVE_INIT:
                    // Fires once, on the first tick whose advanced counter equals
                    // DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_01, then returns to no directive with
                    // the image saved as the last one.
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

                // KEEP never ends by itself. The directive stays KEEP and the counter rises every
                // tick without a reset here, so a later directive's first-tick case fires only if
                // the counter is brought back so that its next value is DIRECTIVE_TIME_ZERO or
                // DIRECTIVE_TIME_01.
                case DIRECTIVE_KEEP:
                    self_status = SELF_STATUS_KEEP;
                    this.keeptime_set(this.keeptime + 1);
                    if (this.keeptime >= KEEPTIME_DEFA)
                    {
                        // Swaps the two blink images; any other current value becomes
                        // IMAGE_SEQ_ACT_01. KEEP does not update last_image_seq, so a recover
                        // afterwards restores the image saved by the last move or INIT.
                        image_seq = (image_seq == IMAGE_SEQ_ACT_01) ? IMAGE_SEQ_ACT_02 : IMAGE_SEQ_ACT_01;
                        this.keeptime_set(KEEPTIME_NULL);
                    }
                    sound_seq = SOUND_SEQ_NULL;
                    break;

                // Moves one column left, wrapping from the first column to the last column of the
                // same row. Example: x = 1, aim_at_xpad = 7 give -24 and 6, which wrap to x = 151
                // and 6 + 7 = 13.
                case DIRECTIVE_GO_L:
                {
                    int x = this.frame_x_get();
                    int at = this.aim_at_xpad_get();
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_MOVE;
                            x -= XAIM_UNIT_X_DIS;
                            at--;
                            if (x < XAIM_FRAME_X_MIN)
                            {
                                x = XAIM_FRAME_X_MAX;
                                at += XAIM_AT_ROW_JUMP;
                            }
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            // Goes straight on to KEEP with the counter reset, so the blink
                            // resumes without the caller issuing KEEP.
                            directive = DIRECTIVE_KEEP;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    this.frame_x_set(x);
                    this.aim_at_xpad_set(at);
                    break;
                }
                // Moves one column right, wrapping from the last column to the first. Example: x =
                // 151, aim_at_xpad = 13 give 176 and 14, which wrap to x = 1 and 14 - 7 = 7.
                case DIRECTIVE_GO_R:
                {
                    int x = this.frame_x_get();
                    int at = this.aim_at_xpad_get();
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_MOVE;
                            x += XAIM_UNIT_X_DIS;
                            at++;
                            if (x > XAIM_FRAME_X_MAX)
                            {
                                x = XAIM_FRAME_X_MIN;
                                at -= XAIM_AT_ROW_JUMP;
                            }
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_KEEP;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    this.frame_x_set(x);
                    this.aim_at_xpad_set(at);
                    break;
                }
                // Moves one row up, 7 cells back in the index, wrapping from the top row to the
                // bottom row of the same column. Example: y = 15, aim_at_xpad = 3 give -10 and -4,
                // which wrap to y = 140 and -4 + 42 = 38.
                case DIRECTIVE_GO_U:
                {
                    int y = this.frame_y_get();
                    int at = this.aim_at_xpad_get();
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_MOVE;
                            y -= XAIM_UNIT_Y_DIS;
                            at -= XAIM_AT_ROW_JUMP;
                            if (y < XAIM_FRAME_Y_MIN)
                            {
                                y = XAIM_FRAME_Y_MAX;
                                at += XAIM_AT_ALL_JUMP;
                            }
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_KEEP;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    this.frame_y_set(y);
                    this.aim_at_xpad_set(at);
                    break;
                }
                // Moves one row down, wrapping from the bottom row to the top row. Example: y =
                // 140, aim_at_xpad = 38 give 165 and 45, which wrap to y = 15 and 45 - 42 = 3.
                case DIRECTIVE_GO_D:
                {
                    int y = this.frame_y_get();
                    int at = this.aim_at_xpad_get();
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_MOVE;
                            y += XAIM_UNIT_Y_DIS;
                            at += XAIM_AT_ROW_JUMP;
                            if (y > XAIM_FRAME_Y_MAX)
                            {
                                y = XAIM_FRAME_Y_MIN;
                                at -= XAIM_AT_ALL_JUMP;
                            }
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_KEEP;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    this.frame_y_set(y);
                    this.aim_at_xpad_set(at);
                    break;
                }
                // Finish hides the cursor with SELF_STATUS_NULL, none of its own SELF_STATUS values.
                case DIRECTIVE_FINISH:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_NULL;
                            image_seq = IMAGE_SEQ_NULL;
                            sound_seq = SOUND_SEQ_NULL;
                            // Saving IMAGE_SEQ_NULL as the last image means a recover after FINISH
                            // brings back no image.
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // Puts last_image_seq back for one tick without touching self_status, the frame or
                // aim_at_xpad.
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
