/*
 * Tracks a background frame's status, image and sound sequence and a pending directive, and
 * advances that directive one step per call to directive_time_run. The directive and its counter
 * are set through directive_set and directive_time_set. Each run copies all five values into
 * locals, bumps the counter, and applies DIRECTIVE_INIT or DIRECTIVE_RECOVER_LAST_IMAGE when the
 * counter matches DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_01. It then writes the locals back. A
 * separate list gathers rectangles for the caller to read and later clear.
 */
using System.Collections;
using System.Drawing;

namespace Pair_ELNERO
{
    public class XHelpBk : BObject
    {
        //初期設定
        public const int XHELPBK_FRAME_X_INIT = 0;
        public const int XHELPBK_FRAME_Y_INIT = 0;
        public const int XHELPBK_FRAME_W_INIT = 178;
        public const int XHELPBK_FRAME_H_INIT = 180;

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
        public XHelpBk(int x, int y, int w, int h)
        {
            //Bk用オブジェクトの初期化

            //（引数付きで作成された場合のみ）サイズを指定
            frame_xy_set(x, y);
            frame_wh_set(w, h);
            //状態指示子-------------
            self_status_set(SELF_STATUS_NULL);
            image_seq_set(IMAGE_SEQ_NULL);
            sound_seq_set(SOUND_SEQ_NULL);
            // Built here so the three list accessors work from construction on; it starts empty.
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
            // The counter grows before the switch, so it is the incremented value that must hit
            // DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_01; on any other value the directive stays
            // pending and the new count is stored for the next call.
            directive_time++;
            //------------------------------
            if (directive == DIRECTIVE_NULL)
            {
                // This test runs before the directive branches, so a directive that completes in
                // this call keeps its image and sound until the next call, where the directive is
                // now DIRECTIVE_NULL and both are cleared.
                image_seq = IMAGE_SEQ_NULL;
                sound_seq = SOUND_SEQ_NULL;
            }


            if (directive == DIRECTIVE_INIT)
            {
                switch (directive_time)
                {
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

            self_status_set(self_status);
            image_seq_set(image_seq);
            sound_seq_set(sound_seq);
            directive_set(directive);
            directive_time_set(directive_time);
        }


        public ArrayList recover_arrlist_get()
        { return recover_arrlist; }
        /// <summary>
        /// Appends rather than replaces, so every rectangle, duplicates included, stays until
        /// recover_arrlist_clear.
        /// </summary>
        public void recover_arrlist_set(Rectangle rect)
        { recover_arrlist.Add(rect); }
        public void recover_arrlist_clear()
        { recover_arrlist.Clear(); }

    }
}
