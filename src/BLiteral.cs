/*
 * Keeps per-object values for drawing and control: a frame position and size, a status, current
 * and last article sequence numbers, a sound sequence, and a directive with its timer. Each value
 * sits behind plain set and get methods that store or return it unchecked. Every field starts at
 * 0, which equals each _NULL constant and DIRECTIVE_TIME_ZERO, so a new instance is in the null
 * state without any constructor code. directive_receive is the one method that changes two fields
 * together.
 */
using System.Windows.Forms;

namespace Pair_ELNERO
{
	// ŠÈˆÕŠ†‘z•¶Žš‚ÌŠî’êƒNƒ‰ƒX
	public class BLiteral
	{
		// ‰æ‘œ‚Ìc•‚’Pˆÿ
		private int frame_x;					// Œ»Ý‚Ìx•ûŒüˆÊ’u
		private int frame_y;					// Œ»Ý‚Ìy•ûŒüˆÊ’u
		private int frame_w;					// Œ»Ý‚Ì‰¡•‚±‚±‚ë
		private int frame_h;					// Œ»Ý‚Ì‘‚³‚±‚±‚ë
		// Šî–{‚Ì–½—ß‚Æ‚©ó‘Ô
		public const int SELF_STATUS_NULL       = 0;	// Žô•¨‚ÌŠˆ“®’âŽ~‚É–½—ß‚·‚é
		private int self_status;
		public const int ARTICLE_SEQ_NULL       = 0;
		private int article_seq;
		/// <summary>
		/// Nothing here copies article_seq into last_article_seq; callers set each one themselves
		/// through its own setter.
		/// </summary>
		private int last_article_seq;
		// ‰¹Œù‚Æ–½—ß
		public const int SOUND_SEQ_NULL         = 0;	// ‰¹Œù‚È‚µ
		private int sound_seq;
		public const int DIRECTIVE_NULL         = 0;	// –½—ß‚È‚µ
		// “Á’èo—Í‚Ö‚Ì–½—ß
		private int directive;						// —ˆ‚½–½—ß
		public const int DIRECTIVE_TIME_ZERO    = 0;	// ŽžŠÔØ‚ê
		/// <summary>
		/// No method in this class writes DIRECTIVE_TIME_START; directive_time changes only through
		/// directive_time_set and the reset in directive_receive.
		/// </summary>
		public const int DIRECTIVE_TIME_START   = 1;	// ŽžŠÔ“®ì’†
		private int directive_time;					// –½—ß‚Ì‚©‚¯‚ç‚ê‚½ŽžŠÔ

		public BLiteral()
		{
		}
		// •K‚¸ÄÀ‘•‚·‚é‚à‚Ì
		// ‘ŠŽè‚É–½—ß‚·‚é
		public void directive_receive(int d)
		{
			directive_set(d);
			// The timer is reset after the directive is stored, so a directive that arrives while
			// an earlier one is timing starts again from 0; calling directive_set alone keeps the
			// old timer value.
			directive_time_set(DIRECTIVE_TIME_ZERO);
		}

		// ‰æ‘œ‚Ìc•‚’Pˆÿ
		public void frame_x_set(int x)
		{
			frame_x = x;
		}
		public void frame_y_set(int y)
		{
			frame_y = y;
		}
		public void frame_xy_set(int x, int y)
		{
			frame_x = x;
			frame_y = y;
		}
		public int frame_x_get()
		{
			return frame_x;
		}
		public int frame_y_get()
		{
			return frame_y;
		}
		public void frame_xy_get(ref int x, ref int y)
		{
			x = frame_x;
			y = frame_y;
		}
		public void frame_w_set(int w)
		{
			frame_w = w;
		}
		public void frame_h_set(int h)
		{
			frame_h = h;
		}
		public void frame_wh_set(int w, int h)
		{
			frame_w = w;
			frame_h = h;
		}
		public int frame_w_get()
		{
			return frame_w;
		}
		public int frame_h_get()
		{
			return frame_h;
		}
		public void frame_wh_get(ref int w, ref int h)
		{
			w = frame_w;
			h = frame_h;
		}

		// Šî–{‚Ì–½—ß‚Æ‚©ó‘Ô
		public void self_status_set(int st)
		{
			self_status = st;
		}
		public int self_status_get()
		{
			return self_status;
		}
		public void article_seq_set(int seq)
		{
			article_seq = seq;
		}
		public int article_seq_get()
		{
			return article_seq;
		}
		public void last_article_seq_set(int seq)
		{
			last_article_seq = seq;
		}
		public int last_article_seq_get()
		{
			return last_article_seq;
		}

		// ‰¹Œù‚Æ–½—ß
		public void sound_seq_set(int seq)
		{
			sound_seq = seq;
		}
		public int sound_seq_get()
		{
			return sound_seq;
		}
		// “Á’èo—Í‚Ö‚Ì–½—ß
		public void directive_set(int dc)
		{
			directive = dc;
		}
		public int directive_get()
		{
			return directive;
		}
		public void directive_time_set(int t)
		{
			directive_time = t;
		}
		public int directive_time_get()
		{
			return directive_time;
		}
	}
}
