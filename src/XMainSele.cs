/*
 * Moves a selection marker over five entries stacked 19 apart from y 63, and keeps
 * sele_at_xmaincaption (1 to 5) in step with the marker's y. A caller sets a directive (init, up,
 * down, select or restore) and calls directive_time_run once per tick. A move or select acts once,
 * sets a sound for that call and hands over to the keep directive. Keep then blinks the marker
 * between two images every ten calls. State lives in the BObject base plus keeptime and the
 * selection index.
 */
namespace Pair_ELNERO {
	public class XMainSele : BObject {
		
		public const int XMAINSELE_FRAME_X_INIT = 50;
		
		public const int XMAINSELE_FRAME_Y_INIT = 63;
		
		public const int XMAINSELE_FRAME_W_INIT = 14;
		
		public const int XMAINSELE_FRAME_H_INIT = 17;
		
		public const int XMAINSELE_FRAME_X_MIN = 50;
		
		public const int XMAINSELE_FRAME_Y_MIN = 63;
		
		public const int XMAINSELE_FRAME_X_MAX = 40;
		
		public const int XMAINSELE_FRAME_Y_MAX = 139;
		
		public const int SELF_STATUS_INIT = 10;
		
		public const int SELF_STATUS_KEEP = 20;
		
		public const int SELF_STATUS_MOVE = 30;
		
		public const int SELF_STATUS_SELE = 40;
		
		public const int IMAGE_SEQ_ACT_01 = 1;
		
		public const int IMAGE_SEQ_ACT_02 = 2;
		
		public const int SOUND_SEQ_MOVE = 1;
		
		public const int SOUND_SEQ_SELE = 2;
		
		public const int SELE_AT_XMAINCAPTION_START = 1;
		
		public const int SELE_AT_XMAINCAPTION_OPTION = 2;
		
		public const int SELE_AT_XMAINCAPTION_HISCORE = 3;
		
		public const int SELE_AT_XMAINCAPTION_HELP = 4;
		
		public const int SELE_AT_XMAINCAPTION_REGISTER = 5;
		
		public const int XMAINSELE_UNIT_Y_DIS = 19;
		
		public const int KEEPTIME_NULL = 0;
		
		public const int KEEPTIME_ZERO = 0;
		
		public const int KEEPTIME_DEFA = 10;
		
		public const int DIRECTIVE_INIT = 10;
		
		public const int DIRECTIVE_KEEP = 20;
		
		public const int DIRECTIVE_GO_U = 30;
		
		public const int DIRECTIVE_GO_D = 31;
		
		public const int DIRECTIVE_SELE = 40;
		
		public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
		
		/// <summary>
		/// Entry number 1 to 5. Moves change it and y by one step each without checking one against
		/// the other, so it matches the marker only if the marker starts at y 63 with entry 1.
		/// </summary>
		private int sele_at_xmaincaption;
		
		/// <summary>
		/// Counts calls spent in keep. The constructor starts it at KEEPTIME_DEFA, so the first
		/// keep call toggles the image at once.
		/// </summary>
		private int keeptime;
		
		public XMainSele(int x, int y, int w, int h) {
			this.frame_xy_set(x, y);
			this.frame_wh_set(w, h);
			this.self_status_set(XMainSele.SELF_STATUS_NULL);
			this.image_seq_set(XMainSele.IMAGE_SEQ_NULL);
			this.sound_seq_set(XMainSele.SOUND_SEQ_NULL);
			this.sele_at_xmaincaption_set(XMainSele.SELE_AT_XMAINCAPTION_START);
			this.keeptime_set(XMainSele.KEEPTIME_DEFA);
			this.directive_set(XMainSele.DIRECTIVE_NULL);
			this.directive_time_set(XMainSele.DIRECTIVE_TIME_NULL);
		}
		
		/// <summary>
		/// Each directive block is a separate if, read in order. A move or select sets KEEP after
		/// the keep block has already been skipped, so keep begins on the next call.
		/// </summary>
		public void directive_time_run() {
			int tmpstatus;
			int tmpimage;
			int tmpsound;
			int tmpdirective;
			int tmpdirectivetime;
			int up_y;
			int up_sele;
			int down_y;
			tmpstatus = this.self_status_get();
			tmpimage = this.image_seq_get();
			tmpsound = this.sound_seq_get();
			tmpdirective = this.directive_get();
			tmpdirectivetime = this.directive_time_get();
			tmpdirectivetime++;
			if (tmpdirective == XMainSele.DIRECTIVE_NULL) {
				tmpimage = XMainSele.IMAGE_SEQ_NULL;
				tmpsound = XMainSele.SOUND_SEQ_NULL;
			}
			if ((tmpdirective == XMainSele.DIRECTIVE_INIT)) {
				switch (tmpdirectivetime) {
					case XMainSele.DIRECTIVE_TIME_ZERO:
					case XMainSele.DIRECTIVE_TIME_01:
						tmpstatus = XMainSele.SELF_STATUS_INIT;
						tmpimage = XMainSele.IMAGE_SEQ_ACT_01;
						tmpsound = XMainSele.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainSele.DIRECTIVE_NULL;
						tmpdirectivetime = XMainSele.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Runs on every call regardless of the counter. For example, keeptime goes from 10 to
			// 11 on the first keep call and toggles; after the reset to 0 it toggles again on the
			// tenth call.
			if ((tmpdirective == XMainSele.DIRECTIVE_KEEP)) {
				tmpstatus = XMainSele.SELF_STATUS_KEEP;
				this.keeptime_set(this.keeptime + 1);
				if ((this.keeptime >= XMainSele.KEEPTIME_DEFA)) {
					// Any image other than ACT_01, IMAGE_SEQ_NULL included, toggles to ACT_01.
					if ((tmpimage == XMainSele.IMAGE_SEQ_ACT_01)) {
						tmpimage = XMainSele.IMAGE_SEQ_ACT_02;
					}
					else {
						tmpimage = XMainSele.IMAGE_SEQ_ACT_01;
					}
					this.keeptime_set(XMainSele.KEEPTIME_NULL);
				}
				// Clearing the sound on each keep call means the move or select sound stays set
				// for one call only.
				tmpsound = XMainSele.SOUND_SEQ_NULL;
			}
			if ((tmpdirective == XMainSele.DIRECTIVE_GO_U)) {
				up_y = this.frame_y_get();
				up_sele = this.sele_at_xmaincaption_get();
				switch (tmpdirectivetime) {
					case XMainSele.DIRECTIVE_TIME_ZERO:
					case XMainSele.DIRECTIVE_TIME_01:
						tmpstatus = XMainSele.SELF_STATUS_MOVE;
						// Entry positions are 63, 82, 101, 120 and 139 for entries 1 to 5. For
						// example, moving up from 82 gives 63 and entry 1.
						up_y = (up_y - XMainSele.XMAINSELE_UNIT_Y_DIS);
						up_sele--;
						// Going up past the first entry wraps to the last, at 63 + 4 × 19 = 139.
						if ((up_y < XMainSele.XMAINSELE_FRAME_Y_MIN)) {
							up_y = XMainSele.XMAINSELE_FRAME_Y_MAX;
							up_sele = XMainSele.SELE_AT_XMAINCAPTION_REGISTER;
						}
						tmpimage = XMainSele.IMAGE_SEQ_ACT_01;
						tmpsound = XMainSele.SOUND_SEQ_MOVE;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainSele.DIRECTIVE_KEEP;
						tmpdirectivetime = XMainSele.DIRECTIVE_TIME_NULL;
						break;
				}
				// Written back on every call under this directive. When the counter misses both
				// cases, the values written are unchanged.
				this.frame_y_set(up_y);
				this.sele_at_xmaincaption_set(up_sele);
			}
			if ((tmpdirective == XMainSele.DIRECTIVE_GO_D)) {
				down_y = this.frame_y_get();
				int down_sele;
				down_sele = this.sele_at_xmaincaption_get();
				switch (tmpdirectivetime) {
					case XMainSele.DIRECTIVE_TIME_ZERO:
					case XMainSele.DIRECTIVE_TIME_01:
						tmpstatus = XMainSele.SELF_STATUS_MOVE;
						// For example, from entry 3 at 101 the marker goes to 120 and entry 4.
						down_y = (down_y + XMainSele.XMAINSELE_UNIT_Y_DIS);
						down_sele++;
						// Going down checks against 139, so 139 + 19 = 158 wraps back to 63 and
						// entry 1.
						if ((down_y > XMainSele.XMAINSELE_FRAME_Y_MAX)) {
							down_y = XMainSele.XMAINSELE_FRAME_Y_MIN;
							down_sele = XMainSele.SELE_AT_XMAINCAPTION_START;
						}
						tmpimage = XMainSele.IMAGE_SEQ_ACT_01;
						tmpsound = XMainSele.SOUND_SEQ_MOVE;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainSele.DIRECTIVE_KEEP;
						tmpdirectivetime = XMainSele.DIRECTIVE_TIME_NULL;
						break;
				}
				this.frame_y_set(down_y);
				this.sele_at_xmaincaption_set(down_sele);
			}
			// Leaves the selection index and position as they are. It sets SOUND_SEQ_SELE for this
			// call, then passes to keep, which clears the sound on the next call.
			if ((tmpdirective == XMainSele.DIRECTIVE_SELE)) {
				switch (tmpdirectivetime) {
					case XMainSele.DIRECTIVE_TIME_ZERO:
					case XMainSele.DIRECTIVE_TIME_01:
						tmpstatus = XMainSele.SELF_STATUS_SELE;
						tmpimage = XMainSele.IMAGE_SEQ_ACT_01;
						tmpsound = XMainSele.SOUND_SEQ_SELE;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainSele.DIRECTIVE_KEEP;
						tmpdirectivetime = XMainSele.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Restores the saved last image and returns to no directive. The NULL check ran
			// earlier in this call, so the restored image is written back this time and cleared on
			// the next call.
			if ((tmpdirective == XMainSele.DIRECTIVE_RECOVER_LAST_IMAGE)) {
				switch (tmpdirectivetime) {
					case XMainSele.DIRECTIVE_TIME_ZERO:
					case XMainSele.DIRECTIVE_TIME_01:
						tmpimage = this.last_image_seq_get();
						tmpsound = XMainSele.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XMainSele.DIRECTIVE_NULL;
						tmpdirectivetime = XMainSele.DIRECTIVE_TIME_NULL;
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
		/// No range check. A value outside 1 to 5 puts the index out of step with the wrap rules,
		/// which reset it only when y passes 63 or 139.
		/// </summary>
		public void sele_at_xmaincaption_set(int sele) {
			this.sele_at_xmaincaption = sele;
		}
		
		public int sele_at_xmaincaption_get() {
			return this.sele_at_xmaincaption;
		}
		
		/// <summary>
		/// Setting KEEPTIME_DEFA or more makes the next keep call toggle the image immediately.
		/// </summary>
		public void keeptime_set(int t) {
			this.keeptime = t;
		}
		
		public int keeptime_get() {
			return this.keeptime;
		}
	}
}
