/*
 * Keeps the state of a background frame (position, size, status, image and sound sequence) and
 * steps a one-shot directive each time directive_time_run is called. The run method works on local
 * copies of the inherited values and raises the directive counter. Once the counter reaches one of
 * two trigger values it performs the start or image-restore action, then stores every value back.
 * Rectangles handed to recover_arrlist_set pile up in a private list until the caller clears it.
 */
using System.Collections;
using System.Drawing;

namespace Pair_ELNERO
{
    public class XHiscoreBk : BObject
    {
        //初期設定
        public const int XHISCOREBK_FRAME_X_INIT = 0;
        public const int XHISCOREBK_FRAME_Y_INIT = 0;
        public const int XHISCOREBK_FRAME_W_INIT = 178;
        /// <summary>
        /// Default frame placed at 0,0 with a width of 178 and a height of 180.
        /// </summary>
        public const int XHISCOREBK_FRAME_H_INIT = 180;

        //指示子-------------------------------------------
        //指示子-未使用
        public const int SELF_STATUS_INIT = 10;
        //指示子-イメージ指示子
        public const int IMAGE_SEQ_ACT_01 = 1;
        //1つ目の指示子----（共通）--------------------------------
        public const int DIRECTIVE_INIT = 10;
        public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;

        
        //recover用リスト
        private ArrayList recover_arrlist;

        // コンストラクタ
        public XHiscoreBk(int x, int y, int w, int h)
        {
            //Bk用オブジェクトの初期化

            //（引数付きで作成された場合のみ）サイズを指定
            frame_xy_set(x, y);
            frame_wh_set(w, h);
            //状態指示子-------------
            self_status_set(SELF_STATUS_NULL);
            image_seq_set(IMAGE_SEQ_NULL);
            sound_seq_set(SOUND_SEQ_NULL);
            recover_arrlist = new ArrayList();
            //1つめの指示子の初期化---------
            directive_set(DIRECTIVE_NULL);
            directive_time_set(DIRECTIVE_TIME_NULL);
        }

        /*指示通りに動かす*/
        public void directive_time_run()
        {
            int self_status = self_status_get();
            int image_seq = image_seq_get();
            int sound_seq = sound_seq_get();

            ////----1つめの指示---------------
            int directive = directive_get();
            int directive_time = directive_time_get();
            directive_time++;
            //------------------------------
            if (directive == DIRECTIVE_NULL)
            {
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }


            if (directive == DIRECTIVE_INIT)
            {
                switch (directive_time)
                {
                    // Both trigger values lead to the same start action: status SELF_STATUS_INIT,
                    // image IMAGE_SEQ_ACT_01 and silence, then directive and counter reset to
                    // their null values so the step runs once.
                    case DIRECTIVE_TIME_ZERO:                        
                    case DIRECTIVE_TIME_01:                        
                        //状態指示子
                        self_status = SELF_STATUS_INIT;
                        image_seq = IMAGE_SEQ_ACT_01;
                        sound_seq = SOUND_SEQ_NULL;
                        
                        last_image_seq_set(image_seq);//以前に上書きされている場合の復帰用
                        //終わり
                        directive = DIRECTIVE_NULL;
                        directive_time = DIRECTIVE_TIME_NULL;
                        break;
                    default:
                        break;
                }
            }
            if (directive == DIRECTIVE_RECOVER_LAST_IMAGE)
            {
                switch (directive_time)
                {
                    // Restores the image saved by the last start or restore step; self_status is
                    // left as it was, and the restored value is saved again so a later restore
                    // gives the same image.
                    case DIRECTIVE_TIME_ZERO:
                    case DIRECTIVE_TIME_01:
                        //状態指示子-----
                        image_seq = last_image_seq_get();
                        sound_seq = SOUND_SEQ_NULL;
                        last_image_seq_set(image_seq);//以前に上書きされている場合の復帰用
                        //終わり
                        directive = DIRECTIVE_NULL;
                        directive_time = DIRECTIVE_TIME_NULL;
                        break;
                    default:
                        break;
                }
            }

            // Locals are stored back on every call, including values no branch changed, so the
            // counter advance is kept even when no action fires.
            self_status_set(self_status);
            image_seq_set(image_seq);
            sound_seq_set(sound_seq);
            directive_set(directive);
            directive_time_set(directive_time);
        }


        public ArrayList recover_arrlist_get()
        { return recover_arrlist; }
        public void recover_arrlist_set(Rectangle rect)
        { recover_arrlist.Add(rect); }
        public void recover_arrlist_clear()
        { recover_arrlist.Clear(); }
    }
}
