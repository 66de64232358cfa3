/*
 * Runs the same directive state machine as the other BObject subclasses for an object whose
 * default frame is 178 by 180 at the origin, and keeps a list of rectangles. Callers set a
 * directive, then call directive_time_run once per tick. That method reads the base-class state,
 * advances the counter, applies the matching branch and stores the results. The rectangle list
 * grows by one entry per add call until it is cleared.
 */
namespace Pair_ELNERO {
	using System.Drawing;
	using System.Collections;
	
	public class XOptionBk : BObject {
		
		public const int XOPTIONBK_FRAME_X_INIT = 0;
		
		public const int XOPTIONBK_FRAME_Y_INIT = 0;
		
		public const int XOPTIONBK_FRAME_W_INIT = 178;
		
		public const int XOPTIONBK_FRAME_H_INIT = 180;
		
		public const int SELF_STATUS_INIT = 10;
		
		public const int IMAGE_SEQ_ACT_01 = 1;
		
		public const int DIRECTIVE_INIT = 10;

		public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
		
		private System.Collections.ArrayList recover_arrlist;
		
		public XOptionBk(int x, int y, int w, int h) {
			this.frame_xy_set(x, y);
			this.frame_wh_set(w, h);
			this.self_status_set(XOptionBk.SELF_STATUS_NULL);
			this.image_seq_set(XOptionBk.IMAGE_SEQ_NULL);
			this.sound_seq_set(XOptionBk.SOUND_SEQ_NULL);
			this.recover_arrlist = new System.Collections.ArrayList();
			this.directive_set(XOptionBk.DIRECTIVE_NULL);
			this.directive_time_set(XOptionBk.DIRECTIVE_TIME_NULL);
		}
		
		/// <summary>
		/// All changes go to local copies first and are stored together at the end. A directive
		/// changed by one block is only visible to blocks placed after it in this method.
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
			// With no directive, each call stores IMAGE_SEQ_NULL and SOUND_SEQ_NULL. The image set
			// by INIT therefore lasts until the next call.
			if (tmpdirective == XOptionBk.DIRECTIVE_NULL) {
				tmpimage = XOptionBk.IMAGE_SEQ_NULL;
				tmpsound = XOptionBk.SOUND_SEQ_NULL;
			}
			// Matches only when the counter, after the increment above, equals DIRECTIVE_TIME_ZERO
			// or DIRECTIVE_TIME_01. It records ACT_01 as the last image and ends the directive.
			if ((tmpdirective == XOptionBk.DIRECTIVE_INIT)) {
				switch (tmpdirectivetime) {
					case XOptionBk.DIRECTIVE_TIME_ZERO:
					case XOptionBk.DIRECTIVE_TIME_01:
						tmpstatus = XOptionBk.SELF_STATUS_INIT;
						tmpimage = XOptionBk.IMAGE_SEQ_ACT_01;
						tmpsound = XOptionBk.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XOptionBk.DIRECTIVE_NULL;
						tmpdirectivetime = XOptionBk.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Reads back the image saved by last_image_seq_set and then ends the directive with
			// the counter reset.
			if ((tmpdirective == XOptionBk.DIRECTIVE_RECOVER_LAST_IMAGE)) {
				switch (tmpdirectivetime) {
					case XOptionBk.DIRECTIVE_TIME_ZERO:
					case XOptionBk.DIRECTIVE_TIME_01:
						tmpimage = this.last_image_seq_get();
						tmpsound = XOptionBk.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XOptionBk.DIRECTIVE_NULL;
						tmpdirectivetime = XOptionBk.DIRECTIVE_TIME_NULL;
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
		/// Hands out the live list, not a copy, so callers share it with this object.
		/// </summary>
		public System.Collections.ArrayList recover_arrlist_get() {
			return this.recover_arrlist;
		}
		
		/// <summary>
		/// Adds one boxed Rectangle per call; nothing is replaced or deduplicated.
		/// </summary>
		public void recover_arrlist_set(System.Drawing.Rectangle rect) {
			this.recover_arrlist.Add(rect);
		}
		
		public void recover_arrlist_clear() {
			this.recover_arrlist.Clear();
		}
	}
}
