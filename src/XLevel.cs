/*
 * Draws one level marker whose picture depends on the public visibled flag. DIRECTIVE_INIT always
 * shows IMAGE_SEQ_01. DIRECTIVE_INIT_2 shows IMAGE_SEQ_02 when visibled is true and no image when
 * it is false. Both then return to no directive, and visibled must be set before DIRECTIVE_INIT_2
 * runs, since it is read on that tick.
 */
namespace Pair_ELNERO
{
    public class XLevel : BObject
    {
        /// <summary>
        /// Public and also reachable through visibled_get and visibled_set; false after
        /// construction.
        /// </summary>
        public bool visibled;
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_INIT_2 = 11;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int DIRECTIVE_SHOW = 20;
        public const int IMAGE_SEQ_01 = 1;
        public const int IMAGE_SEQ_02 = 2;
        public const int SELF_STATUS_INIT = 10;
        public const int XLEVEL_FRAME_H_INIT = 11;
        /// <summary>
        /// Width 7 with XLEVEL_UNIT_X_DIS = 9 leaves 2 units between neighbouring markers on one
        /// row, since XLEVEL_UNIT_Y_DIS is 0. XLEVEL_UNIT_MIN to XLEVEL_UNIT_MAX spans six values,
        /// 0 to 5.
        /// </summary>
        public const int XLEVEL_FRAME_W_INIT = 7;
        public const int XLEVEL_FRAME_X_INIT = 42;
        public const int XLEVEL_FRAME_Y_INIT = 168;
        public const int XLEVEL_UNIT_MAX = 5;
        public const int XLEVEL_UNIT_MIN = 0;
        public const int XLEVEL_UNIT_X_DIS = 9;
        public const int XLEVEL_UNIT_Y_DIS = 0;

        public XLevel(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(SELF_STATUS_NULL);
            this.image_seq_set(IMAGE_SEQ_NULL);
            this.sound_seq_set(SOUND_SEQ_NULL);
            this.visibled_set(false);
            this.directive_set(DIRECTIVE_NULL);
            this.directive_time_set(DIRECTIVE_TIME_NULL);
        }

        /// <summary>
        /// Only INIT, INIT_2 and RECOVER_LAST_IMAGE have cases; for any other directive this tick
        /// changes only the counter.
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
                case DIRECTIVE_INIT:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_INIT;
                            image_seq = IMAGE_SEQ_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // Both branches save their result as the last image, so after INIT_2 with visibled
                // false, a recover restores nothing rather than IMAGE_SEQ_01.
                case DIRECTIVE_INIT_2:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            // Status is SELF_STATUS_INIT in both branches; only the image tells a
                            // shown marker from a hidden one.
                            self_status = SELF_STATUS_INIT;
                            if (this.visibled_get())
                            {
                                image_seq = IMAGE_SEQ_02;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            else
                            {
                                image_seq = IMAGE_SEQ_NULL;
                                sound_seq = SOUND_SEQ_NULL;
                            }
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // Recover does not consult visibled; it restores whatever INIT or INIT_2 last
                // recorded.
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
