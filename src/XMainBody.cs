/*
 * Represents the full 178 by 180 background and keeps a list of rectangles beside its image state.
 * directive_time_run handles only a one-shot INIT, which shows the single body image, and a
 * one-shot recover of the last image. The rectangle list is filled with recover_arrlist_set, read
 * with recover_arrlist_get and emptied with recover_arrlist_clear, apart from any directive.
 */
namespace Pair_ELNERO
{
    using System.Collections;
    using System.Drawing;

    public class XMainBody : BObject
    {
        /// <summary>
        /// Holds boxed System.Drawing.Rectangle values; created empty in the constructor and not
        /// reassigned in this class.
        /// </summary>
        private ArrayList recover_arrlist;
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
        public const int IMAGE_SEQ_ACT_01 = 1;
        public const int SELF_STATUS_INIT = 10;
        public const int XMAINBODY_FRAME_H_INIT = 180;
        public const int XMAINBODY_FRAME_W_INIT = 178;
        public const int XMAINBODY_FRAME_X_INIT = 0;
        public const int XMAINBODY_FRAME_Y_INIT = 0;

        public XMainBody(int x, int y, int w, int h)
        {
            this.frame_xy_set(x, y);
            this.frame_wh_set(w, h);
            this.self_status_set(SELF_STATUS_NULL);
            this.image_seq_set(IMAGE_SEQ_NULL);
            this.sound_seq_set(SOUND_SEQ_NULL);
            this.recover_arrlist = new ArrayList();
            this.directive_set(DIRECTIVE_NULL);
            this.directive_time_set(DIRECTIVE_TIME_NULL);
        }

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

        /// <summary>
        /// Returns the list object itself, so changes the caller makes to it change this object's
        /// list.
        /// </summary>
        public ArrayList recover_arrlist_get()
        {
            return this.recover_arrlist;
        }

        /// <summary>
        /// Appends rather than replaces: calling it twice with the same rectangle stores it twice.
        /// Rectangle is a struct, so the entry is a boxed copy that later changes to the caller's
        /// variable do not reach.
        /// </summary>
        public void recover_arrlist_set(Rectangle rect)
        {
            this.recover_arrlist.Add(rect);
        }

        /// <summary>
        /// Removes every stored rectangle but keeps the same list object, so a reference taken
        /// earlier from recover_arrlist_get now sees it empty.
        /// </summary>
        public void recover_arrlist_clear()
        {
            this.recover_arrlist.Clear();
        }
    }
}
