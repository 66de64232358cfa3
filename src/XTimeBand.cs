/*
 * Drives a horizontal bar whose width, 132 by default, shrinks while counting down and grows under
 * the growup directive. The image is chosen by how much width is left. leveltime_max_set_bylevel
 * sets how many calls pass per width unit lost, and directive_time_run must be called once per
 * tick. Countdown ends in a finish directive that blanks the bar, and growup hands back to
 * countdown. elapsed_time counts every call to directive_time_run, whatever the directive.
 */
namespace Pair_ELNERO {
	public class XTimeBand : BObject {
		
		public const int XTIMEBAND_FRAME_X_INIT = 17;
		
		public const int XTIMEBAND_FRAME_Y_INIT = 1;
		
		public const int XTIMEBAND_FRAME_W_INIT = 132;
		
		public const int XTIMEBAND_FRAME_H_INIT = 11;
		
		public const int SELF_STATUS_INIT = 10;
		
		public const int SELF_STATUS_DUMMY = 20;
		
		public const int SELF_STATUS_COUNTDOWN = 30;
		
		public const int SELF_STATUS_GROWUP = 40;
		
		public const int IMAGE_SEQ_01 = 1;
		
		public const int IMAGE_SEQ_02 = 2;
		
		public const int IMAGE_SEQ_03 = 3;
		
		public const int IMAGE_SEQ_04 = 4;
		
		public const int LEVEL_NU = 0;
		
		public const int LEVEL_01 = 1;
		
		public const int LEVEL_02 = 2;
		
		public const int LEVEL_03 = 3;
		
		public const int LEVEL_04 = 4;
		
		public const int LEVEL_05 = 5;
		
		public const int LEVEL_06 = 6;
		
		public const int LEVELTIME_NULL = 0;
		
		public const int LEVELTIME_ZERO = 0;
		
		public const int LEVELTIME_MAX_NU = 0;
		
		public const int LEVELTIME_MAX_01 = 50;
		
		public const int LEVELTIME_MAX_02 = 50;
		
		public const int LEVELTIME_MAX_03 = 50;
		
		public const int LEVELTIME_MAX_04 = 50;
		
		public const int LEVELTIME_MAX_05 = 50;
		
		public const int LEVELTIME_MAX_06 = 50;
		
		public const long ELAPSED_TIME_NULL = 0L;
		
		public const long ELAPSED_TIME_ZERO = 0L;
		
		public const int DIRECTIVE_INIT = 10;
		
		public const int DIRECTIVE_DUMMY = 20;
		
		public const int DIRECTIVE_COUNTDOWN = 30;
		
		public const int DIRECTIVE_GROWUP = 40;
		
		public const int DIRECTIVE_FINISH = 50;
		
		public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
		
		/// <summary>
		/// Calls since the width last dropped. It is reset to LEVELTIME_NULL after each drop and is
		/// not reset when directives change.
		/// </summary>
		private int leveltime;
		
		/// <summary>
		/// Calls per width unit lost. At its constructor value, LEVELTIME_MAX_NU of 0, the width
		/// drops on every countdown call, since 1 &gt;= 0.
		/// </summary>
		private int leveltime_max;
		
		/// <summary>
		/// Incremented once at the end of every directive_time_run call.
		/// </summary>
		private long elapsed_time;
		
		public XTimeBand(int x, int y, int w, int h) {
			this.frame_xy_set(x, y);
			this.frame_wh_set(w, h);
			this.self_status_set(XTimeBand.SELF_STATUS_NULL);
			this.image_seq_set(XTimeBand.IMAGE_SEQ_NULL);
			this.sound_seq_set(XTimeBand.SOUND_SEQ_NULL);
			this.leveltime_set(XTimeBand.LEVELTIME_NULL);
			this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_NU);
			this.elapsed_time_set(XTimeBand.ELAPSED_TIME_NULL);
			this.directive_set(XTimeBand.DIRECTIVE_NULL);
			this.directive_time_set(XTimeBand.DIRECTIVE_TIME_NULL);
		}
		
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
			if (tmpdirective == XTimeBand.DIRECTIVE_NULL) {
				tmpimage = XTimeBand.IMAGE_SEQ_NULL;
				tmpsound = XTimeBand.SOUND_SEQ_NULL;
			}
			int countdown_w;
			int growup_w;
			if ((tmpdirective == XTimeBand.DIRECTIVE_INIT)) {
				switch (tmpdirectivetime) {
					case XTimeBand.DIRECTIVE_TIME_ZERO:
					case XTimeBand.DIRECTIVE_TIME_01:
						tmpstatus = XTimeBand.SELF_STATUS_INIT;
						tmpimage = XTimeBand.IMAGE_SEQ_01;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XTimeBand.DIRECTIVE_NULL;
						tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Keeps DUMMY as the directive and resets the counter instead of clearing it, so the
			// object stays in this branch.
			if ((tmpdirective == XTimeBand.DIRECTIVE_DUMMY)) {
				switch (tmpdirectivetime) {
					case XTimeBand.DIRECTIVE_TIME_ZERO:
					case XTimeBand.DIRECTIVE_TIME_01:
						tmpstatus = XTimeBand.SELF_STATUS_DUMMY;
						tmpimage = XTimeBand.IMAGE_SEQ_01;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XTimeBand.DIRECTIVE_DUMMY;
						tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Runs every call regardless of the counter. With leveltime_max at 50, a full 132 bar
			// empties after 132 × 50 = 6600 calls.
			if ((tmpdirective == XTimeBand.DIRECTIVE_COUNTDOWN)) {
				countdown_w = this.frame_w_get();
				tmpstatus = XTimeBand.SELF_STATUS_COUNTDOWN;
				this.leveltime_set(this.leveltime + 1);
				if ((this.leveltime >= this.leveltime_max)) {
					countdown_w--;
					this.leveltime_set(XTimeBand.LEVELTIME_NULL);
				}
				// Later tests override earlier ones. Width 67 to 132 shows IMAGE_SEQ_02, 23 to 66
				// IMAGE_SEQ_03, and 1 to 22 IMAGE_SEQ_04. A width above 132 keeps the image that
				// was read.
				if ((countdown_w <= XTimeBand.XTIMEBAND_FRAME_W_INIT)) {
					tmpimage = XTimeBand.IMAGE_SEQ_02;
					tmpsound = XTimeBand.SOUND_SEQ_NULL;
				}
				if ((countdown_w <= 66)) {
					tmpimage = XTimeBand.IMAGE_SEQ_03;
					tmpsound = XTimeBand.SOUND_SEQ_NULL;
				}
				if ((countdown_w <= 22)) {
					tmpimage = XTimeBand.IMAGE_SEQ_04;
					tmpsound = XTimeBand.SOUND_SEQ_NULL;
				}
				// On reaching zero the width is not written back, so the frame keeps its last
				// stored width, normally 1. The FINISH block below sees the new directive in this
				// same call and acts if the reset counter matches its cases.
				if ((countdown_w <= 0)) {
					countdown_w = 0;
					tmpimage = XTimeBand.IMAGE_SEQ_01;
					tmpsound = XTimeBand.SOUND_SEQ_NULL;
					this.last_image_seq_set(tmpimage);
					tmpdirective = XTimeBand.DIRECTIVE_FINISH;
					tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_NULL;
				}
				else {
					this.frame_w_set(countdown_w);
				}
			}
			// Grows by one width unit per call only while the counter is at most 60. After that it
			// hands over to countdown at whatever width it has reached.
			if ((tmpdirective == XTimeBand.DIRECTIVE_GROWUP)) {
				growup_w = this.frame_w_get();
				tmpstatus = XTimeBand.SELF_STATUS_GROWUP;
				if ((tmpdirectivetime <= 60)) {
					growup_w++;
					if ((growup_w <= XTimeBand.XTIMEBAND_FRAME_W_INIT)) {
						tmpimage = XTimeBand.IMAGE_SEQ_02;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
					}
					if ((growup_w <= 66)) {
						tmpimage = XTimeBand.IMAGE_SEQ_03;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
					}
					if ((growup_w <= 22)) {
						tmpimage = XTimeBand.IMAGE_SEQ_04;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
					}
					// Capped at 131, one below 132. For example, from 131 the next call computes
					// 132, keeps 131 stored and switches to countdown. The countdown block sits
					// earlier in this method, so countdown starts on the next call.
					if ((growup_w > 131)) {
						growup_w = 131;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XTimeBand.DIRECTIVE_COUNTDOWN;
						tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_ZERO;
					}
					else {
						this.frame_w_set(growup_w);
					}
				}
				else {
					this.last_image_seq_set(tmpimage);
					tmpdirective = XTimeBand.DIRECTIVE_COUNTDOWN;
					tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_ZERO;
				}
			}
			// Blanks status, image and saved last image, then ends with no directive. After this,
			// countdown stops until a caller sets a directive again.
			if ((tmpdirective == XTimeBand.DIRECTIVE_FINISH)) {
				switch (tmpdirectivetime) {
					case XTimeBand.DIRECTIVE_TIME_ZERO:
					case XTimeBand.DIRECTIVE_TIME_01:
						tmpstatus = XTimeBand.SELF_STATUS_NULL;
						tmpimage = XTimeBand.IMAGE_SEQ_NULL;
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XTimeBand.DIRECTIVE_NULL;
						tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			if ((tmpdirective == XTimeBand.DIRECTIVE_RECOVER_LAST_IMAGE)) {
				switch (tmpdirectivetime) {
					case XTimeBand.DIRECTIVE_TIME_ZERO:
					case XTimeBand.DIRECTIVE_TIME_01:
						tmpimage = this.last_image_seq_get();
						tmpsound = XTimeBand.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XTimeBand.DIRECTIVE_NULL;
						tmpdirectivetime = XTimeBand.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			this.self_status_set(tmpstatus);
			this.image_seq_set(tmpimage);
			this.sound_seq_set(tmpsound);
			this.directive_set(tmpdirective);
			this.directive_time_set(tmpdirectivetime);
			// Counted after every branch, so it also grows while no directive is set.
			this.elapsed_time_set(this.elapsed_time_get() + 1);
		}
		
		/// <summary>
		/// Levels outside 1 to 6, LEVEL_NU included, leave leveltime_max unchanged. All six levels
		/// map to 50.
		/// </summary>
		public void leveltime_max_set_bylevel(int level) {
			switch (level) {
				case XTimeBand.LEVEL_01:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_01);
					break;
				case XTimeBand.LEVEL_02:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_02);
					break;
				case XTimeBand.LEVEL_03:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_03);
					break;
				case XTimeBand.LEVEL_04:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_04);
					break;
				case XTimeBand.LEVEL_05:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_05);
					break;
				case XTimeBand.LEVEL_06:
					this.leveltime_max_set(XTimeBand.LEVELTIME_MAX_06);
					break;
			}
		}
		
		public int leveltime_get() {
			return this.leveltime;
		}
		
		public void leveltime_set(int t) {
			this.leveltime = t;
		}
		
		public int leveltime_max_get() {
			return this.leveltime_max;
		}
		
		public void leveltime_max_set(int t) {
			this.leveltime_max = t;
		}
		
		public long elapsed_time_get() {
			return this.elapsed_time;
		}
		
		public void elapsed_time_set(long t) {
			this.elapsed_time = t;
		}
	}
}
