/*
 * Shows one of three bonus tip images, or hides the tip, through one-shot directives handled by
 * directive_time_run once per tick. Each directive acts on a single tick: it sets status and
 * image, records the image as the last one, and returns the object to no directive. On the next
 * idle tick, image and sound are blanked, and DIRECTIVE_RECOVER_LAST_IMAGE can bring the recorded
 * image back. No directive here sets a sound.
 */
namespace Pair_ELNERO
{
    public class XBonusTip : BObject
    {
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int DIRECTIVE_SHOW_01 = 21;
        public const int DIRECTIVE_SHOW_02 = 22;
        public const int DIRECTIVE_SHOW_03 = 23;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int IMAGE_SEQ_ACT_02 = 2;
        public const int IMAGE_SEQ_ACT_03 = 3;
        public const int SELF_STATUS_HIDE = 30;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_SHOW = 20;
        public const int XBONUSTIP_FRAME_H_INIT = 11;
        public const int XBONUSTIP_FRAME_W_INIT = 11;
        /// <summary>
        /// Tip positions step 12 along x (151, 163, 175) with width 11, leaving one unit between
        /// neighbouring tips, all on the row y = 1.
        /// </summary>
        public const int XBONUSTIP_FRAME_X1_INIT = 151;
        public const int XBONUSTIP_FRAME_X2_INIT = 163;
        public const int XBONUSTIP_FRAME_X3_INIT = 175;
        public const int XBONUSTIP_FRAME_Y1_INIT = 1;
        public const int XBONUSTIP_FRAME_Y2_INIT = 1;
        public const int XBONUSTIP_FRAME_Y3_INIT = 1;

        /// <summary>
        /// Position and size come from the caller; the class's frame constants are not applied
        /// here.
        /// </summary>
        public XBonusTip(int x, int y, int w, int h)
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
        /// One tick of the directive state machine. Locals are read from the base fields, changed
        /// by the matching case, and written back together at the end.
        /// </summary>
        public void directive_time_run()
        {
            int self_status = this.self_status_get();
            int image_seq = this.image_seq_get();
            int sound_seq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            // Advanced before matching, so each case fires on the first tick whose new counter is
            // DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_01. Otherwise the directive waits and the
            // counter keeps rising.
            time++;
            if (directive == DIRECTIVE_NULL)
            {
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }
            switch (directive)
            {
                // INIT shows the same first image as SHOW_01, but under SELF_STATUS_INIT instead
                // of SELF_STATUS_SHOW.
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

                // SHOW_01, SHOW_02 and SHOW_03 differ only in the image chosen. Issuing SHOW_02
                // after SHOW_01 replaces the image in the single image_seq field.
                case DIRECTIVE_SHOW_01:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_SHOW;
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                case DIRECTIVE_SHOW_02:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_SHOW;
                            image_seq = IMAGE_SEQ_ACT_02;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                case DIRECTIVE_SHOW_03:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_SHOW;
                            image_seq = IMAGE_SEQ_ACT_03;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // HIDE records IMAGE_SEQ_NULL as the last image, so a recover issued after HIDE
                // restores no image.
                case DIRECTIVE_HIDE:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_HIDE;
                            image_seq = IMAGE_SEQ_NULL;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // Restores only the recorded image; self_status stays as the previous directive
                // left it, so a hidden tip keeps SELF_STATUS_HIDE.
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
