/*
 * Shows or hides the popup and picks a win or lose sound from titleinfo. Callers set titleinfo,
 * then issue DIRECTIVE_SHOW. On that tick directive_time_run shows the single popup image, sets
 * SOUND_SEQ_WIN for TITLEINFO_SUCC and SOUND_SEQ_LOS otherwise, and returns to no directive.
 * DIRECTIVE_HIDE removes the image and records none as the last one.
 */
namespace Pair_ELNERO
{
    public class XPopup : BObject
    {
        /// <summary>
        /// Read only by DIRECTIVE_SHOW. Neither SHOW nor HIDE resets it, so a value stays in effect
        /// for later SHOW directives until titleinfo_set changes it.
        /// </summary>
        private int titleinfo;
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int DIRECTIVE_SHOW = 20;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int SELF_STATUS_HIDE = 30;
        public const int SELF_STATUS_INIT = 10;
        public const int SELF_STATUS_SHOW = 20;
        public const int SOUND_SEQ_LOS = 2;
        public const int SOUND_SEQ_WIN = 1;
        public const int TITLEINFO_FAIL = 2;
        public const int TITLEINFO_NULL = 0;
        public const int TITLEINFO_SUCC = 1;
        /// <summary>
        /// 122 by 100 at (28, 40) leaves equal margins inside the 178 by 180 main body: 28 left and
        /// right (28 + 122 + 28 = 178) and 40 above and below (40 + 100 + 40 = 180).
        /// </summary>
        public const int XPOPUP_FRAME_H_INIT = 100;
        public const int XPOPUP_FRAME_W_INIT = 122;
        public const int XPOPUP_FRAME_X_INIT = 28;
        public const int XPOPUP_FRAME_Y_INIT = 40;

        public XPopup(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(SELF_STATUS_NULL);
            this.image_seq_set(IMAGE_SEQ_NULL);
            this.sound_seq_set(SOUND_SEQ_NULL);
            this.titleinfo_set(TITLEINFO_NULL);
            this.directive_set(DIRECTIVE_NULL);
            this.directive_time_set(DIRECTIVE_TIME_NULL);
        }

        /// <summary>
        /// Runs one tick; locals are taken from the base fields and stored back after the switch,
        /// so all changes of the tick land together.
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
                            image_seq = IMAGE_SEQ_ACT_01;
                            sound_seq = SOUND_SEQ_NULL;
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                // titleinfo is read on the tick SHOW runs, so setting it afterwards does not
                // change the sound of that showing.
                case DIRECTIVE_SHOW:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            self_status = SELF_STATUS_SHOW;
                            image_seq = IMAGE_SEQ_ACT_01;
                            // Only TITLEINFO_SUCC gives the win sound; TITLEINFO_FAIL,
                            // TITLEINFO_NULL and any other value give SOUND_SEQ_LOS. A popup shown
                            // while titleinfo is still TITLEINFO_NULL from the constructor
                            // therefore gets the lose sound.
                            if (this.titleinfo_get() == TITLEINFO_SUCC)
                            {
                                sound_seq = SOUND_SEQ_WIN;
                            }
                            else
                            {
                                sound_seq = SOUND_SEQ_LOS;
                            }
                            // The sound is not recorded, so a recover restores the popup image
                            // without it.
                            this.last_image_seq_set(image_seq);
                            directive = DIRECTIVE_NULL;
                            time = DIRECTIVE_TIME_NULL;
                            break;
                    }
                    break;

                case DIRECTIVE_HIDE:
                    switch (time)
                    {
                        case DIRECTIVE_TIME_ZERO:
                        case DIRECTIVE_TIME_01:
                            // HIDE uses its own SELF_STATUS_HIDE rather than SELF_STATUS_NULL, so
                            // status still tells a hidden popup apart from one in its constructed
                            // state.
                            self_status = SELF_STATUS_HIDE;
                            image_seq = IMAGE_SEQ_NULL;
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

        public int titleinfo_get()
        {
            return this.titleinfo;
        }

        public void titleinfo_set(int title)
        {
            this.titleinfo = title;
        }
    }
}
