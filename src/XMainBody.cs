namespace Pair_ELNERO
{
    using System.Collections;
    using System.Drawing;

    /// <summary>
    /// Board background. It also keeps a list of rectangles to be redrawn.
    /// </summary>
    public class XMainBody : BObject
    {
        /// <summary>
        /// Holds Rectangle values boxed in a non-generic list; callers must cast when reading.
        /// </summary>
        private ArrayList recover_arrlist;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 0x63;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int SELF_STATUS_INIT = 10;
        public const int XMAINBODY_FRAME_H_INIT = 180;
        public const int XMAINBODY_FRAME_W_INIT = 0xb2;
        public const int XMAINBODY_FRAME_X_INIT = 0;
        public const int XMAINBODY_FRAME_Y_INIT = 0;

        public XMainBody(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(0);
            this.image_seq_set(0);
            this.sound_seq_set(0);
            this.recover_arrlist = new ArrayList();
            this.directive_set(0);
            this.directive_time_set(0);
        }

        /// <summary>
        /// One tick of the directive machine, with only Init and Recover; each finishes at time 1.
        /// </summary>
        public void directive_time_run()
        {
            int sStatus = this.self_status_get();
            int iSeq = this.image_seq_get();
            int xSeq = this.sound_seq_get();
            int directive = this.directive_get();
            int time = this.directive_time_get();
            time++;
            // With no directive pending, the image is 0.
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

        /// <summary>
        /// Returns the live list, not a copy, so changes by the caller affect this object.
        /// </summary>
        public ArrayList recover_arrlist_get()
        {
            return this.recover_arrlist;
        }

        /// <summary>
        /// Appends rather than replaces, despite the name; the list only grows until it is cleared.
        /// </summary>
        public void recover_arrlist_set(Rectangle rect)
        {
            this.recover_arrlist.Add(rect);
        }

        public void recover_arrlist_clear()
        {
            this.recover_arrlist.Clear();
        }
    }
}
