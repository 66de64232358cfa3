namespace Pair_ELNERO
{
    /// <summary>
    /// Win/lose popup. Show plays the win or lose sound according to titleinfo.
    /// </summary>
    public class XPopup : BObject
    {
        private int titleinfo;
        public const int DIRECTIVE_HIDE = 30;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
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
        public const int XPOPUP_FRAME_H_INIT = 100;
        public const int XPOPUP_FRAME_W_INIT = 0x7a;
        public const int XPOPUP_FRAME_X_INIT = 0x1c;
        public const int XPOPUP_FRAME_Y_INIT = 40;

        public XPopup(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(0);
            this.image_seq_set(0);
            this.sound_seq_set(0);
            this.titleinfo_set(0);
            this.directive_set(0);
            this.directive_time_set(0);
        }

        /// <summary>
        /// One tick of the directive machine. Every directive finishes at time 1.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // With no directive pending, the image and sound are cleared.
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

                case 20:
                    switch (time)
                    {
                        case 0:
                        case 1:
                            sStatus = 20;
                            iSeq = 1;
                            // Any titleinfo other than 1, including 0, plays the lose sound.
                            if (this.titleinfo_get() == 1)
                            {
                                xSeq = 1;
                            }
                            else
                            {
                                xSeq = 2;
                            }
                            this.last_image_seq_set(iSeq);
                            directive = 0;
                            time = 0;
                            break;
                    }
                    break;

                case 30:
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

                // Restores image 1 after Show or Init, or 0 after Hide.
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

        public int titleinfo_get()
        {
            return this.titleinfo;
        }

        /// <summary>
        /// Takes effect only when the next Show directive runs.
        /// </summary>
        public void titleinfo_set(int title)
        {
            this.titleinfo = title;
        }
    }
}
