/*
 * Runs a small directive-driven state machine for an object whose default frame is 178 by 180 at
 * the origin, and keeps a list of rectangles beside it. A caller sets a directive and then calls
 * directive_time_run once per tick. Each run reads status, image, sound, directive and counter
 * from the BObject base, advances the counter, applies the matching branch and writes every value
 * back. The rectangle list is filled one entry at a time and emptied in one call.
 */
namespace Pair_ELNERO {
	using System.Drawing;
	using System.Collections;
	
	public class XMainBk : BObject {
		
		public const int XMAINBK_FRAME_X_INIT = 0;
		
		public const int XMAINBK_FRAME_Y_INIT = 0;
		
		public const int XMAINBK_FRAME_W_INIT = 178;
		
		public const int XMAINBK_FRAME_H_INIT = 180;
		
		public const int SELF_STATUS_INIT = 10;
		
		public const int IMAGE_SEQ_ACT_01 = 1;
		
		public const int DIRECTIVE_INIT = 10;
		
		public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
		
		private System.Collections.ArrayList recover_arrlist;
		
		public XMainBk(int x, int y, int w, int h) {
			this.frame_xy_set(x, y);
			this.frame_wh_set(w, h);
			this.self_status_set(XMainBk.SELF_STATUS_NULL);
			this.image_seq_set(XMainBk.IMAGE_SEQ_NULL);
			this.sound_seq_set(XMainBk.SOUND_SEQ_NULL);
			this.recover_arrlist = new System.Collections.ArrayList();
			this.directive_set(XMainBk.DIRECTIVE_NULL);
			this.directive_time_set(XMainBk.DIRECTIVE_TIME_NULL);
		}
		
		/// <summary>
		/// Works on local copies and writes them all back at the end. A branch that changes
		/// tmpdirective is therefore seen by later if blocks in the same call, but not by earlier
		/// ones.
		/// </summary>
		public void directive_time_run() {
			int tmpstatus;
			int tmpimage;
			int tmpsound;
			int tmpdirective;
			int tmpdirectivetime;
			tmpstatus = this.self_status_get();
			tmpimage = this.image_seq_get();
			tmpsound = this.sound_seq_get();
			tmpdirective = this.directive_get();
			tmpdirectivetime = this.directive_time_get();
			tmpdirectivetime++;
			// While no directive is set, each call writes IMAGE_SEQ_NULL and SOUND_SEQ_NULL back.
			// The image that INIT stores is replaced on the following call.
			if (tmpdirective == XMainBk.DIRECTIVE_NULL) {
				tmpimage = XMainBk.IMAGE_SEQ_NULL;
				tmpsound = XMainBk.SOUND_SEQ_NULL;
			}
			// Acts only when the already-incremented counter equals DIRECTIVE_TIME_ZERO or
			// DIRECTIVE_TIME_01. It saves the image as the last image and then drops back to no
			// directive.
			if ((tmpdirective == XMainBk.DIRECTIVE_INIT)) {
				switch (tmpdirectivetime) {
					case XMainBk.DIRECTIVE_TIME_ZERO:
					case XMainBk.DIRECTIVE_TIME_01:
						tmpstatus = XMainBk.SELF_STATUS_INIT;
						tmpimage = XMainBk.IMAGE_SEQ_ACT_01;
						tmpsound = XMainBk.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainBk.DIRECTIVE_NULL;
						tmpdirectivetime = XMainBk.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Puts back the image saved by an earlier last_image_seq_set, then clears the
			// directive and resets the counter.
			if ((tmpdirective == XMainBk.DIRECTIVE_RECOVER_LAST_IMAGE)) {
				switch (tmpdirectivetime) {
					case XMainBk.DIRECTIVE_TIME_ZERO:
					case XMainBk.DIRECTIVE_TIME_01:
						tmpimage = this.last_image_seq_get();
						tmpsound = XMainBk.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainBk.DIRECTIVE_NULL;
						tmpdirectivetime = XMainBk.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			this.self_status_set(tmpstatus);
			this.image_seq_set(tmpimage);
			this.sound_seq_set(tmpsound);
			this.directive_set(tmpdirective);
			this.directive_time_set(tmpdirectivetime);
		}
		
		/// <summary>
		/// Returns the stored list itself, so anything added or removed through it changes this
		/// object's list.
		/// </summary>
		public System.Collections.ArrayList recover_arrlist_get() {
			return this.recover_arrlist;
		}
		
		/// <summary>
		/// Appends rather than replaces. Each call adds one boxed Rectangle and keeps duplicates.
		/// </summary>
		public void recover_arrlist_set(System.Drawing.Rectangle rect) {
			this.recover_arrlist.Add(rect);
		}
		
		public void recover_arrlist_clear() {
			this.recover_arrlist.Clear();
		}
	}
}
