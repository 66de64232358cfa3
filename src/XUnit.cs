/*
 * Models a 19 by 19 tile on a 7 by 6 board of 42 cells spaced 25 apart from (4, 18), and deals
 * face values for the board. alloc_rand_make shuffles 1 to 42 into alloc_rand, folds them so each
 * of 1 to 21 appears on two cells, then merges groups of values per level. Each tile keeps its own
 * face in image_alloc. directive_time_run plays open, close and finish sequences over several
 * calls, showing that face or a blank.
 */
namespace Pair_ELNERO {
	
	using System;
	
	public class XUnit : BObject {
		
		public const int XUNIT_FRAME_X_INIT = 4;
		
		public const int XUNIT_FRAME_Y_INIT = 18;
		
		public const int XUNIT_FRAME_W_INIT = 19;
		
		public const int XUNIT_FRAME_H_INIT = 19;
		
		public const int XUNIT_UNIT_MIN = 0;
		
		/// <summary>
		/// Cell indices 0 to 41 cover the 7 × 6 = 42 cells, matching the 42 values dealt.
		/// </summary>
		public const int XUNIT_UNIT_MAX = 41;
		
		public const int XUNIT_UNIT_ROW_MIN = 1;
		
		public const int XUNIT_UNIT_ROW_MAX = 7;
		
		public const int XUNIT_UNIT_COL_MIN = 1;
		
		public const int XUNIT_UNIT_COL_MAX = 6;
		
		public const int XUNIT_UNIT_X_DIS = 25;
		
		public const int XUNIT_UNIT_Y_DIS = 25;
		
		public const int SELF_STATUS_INIT = 10;
		
		public const int SELF_STATUS_CLOSE = 20;
		
		public const int SELF_STATUS_OPEN = 21;
		
		/// <summary>
		/// Face values. Only 1 to 21 are named, because folding leaves no dealt value above 21.
		/// </summary>
		public const int IMAGE_SEQ_01 = 1;
		
		public const int IMAGE_SEQ_02 = 2;
		
		public const int IMAGE_SEQ_03 = 3;
		
		public const int IMAGE_SEQ_04 = 4;
		
		public const int IMAGE_SEQ_05 = 5;
		
		public const int IMAGE_SEQ_06 = 6;
		
		public const int IMAGE_SEQ_07 = 7;
		
		public const int IMAGE_SEQ_08 = 8;
		
		public const int IMAGE_SEQ_09 = 9;
		
		public const int IMAGE_SEQ_10 = 10;
		
		public const int IMAGE_SEQ_11 = 11;
		
		public const int IMAGE_SEQ_12 = 12;
		
		public const int IMAGE_SEQ_13 = 13;
		
		public const int IMAGE_SEQ_14 = 14;
		
		public const int IMAGE_SEQ_15 = 15;
		
		public const int IMAGE_SEQ_16 = 16;
		
		public const int IMAGE_SEQ_17 = 17;
		
		public const int IMAGE_SEQ_18 = 18;
		
		public const int IMAGE_SEQ_19 = 19;
		
		public const int IMAGE_SEQ_20 = 20;
		
		public const int IMAGE_SEQ_21 = 21;
		
		private const int XUNIT_UNIT_PAIRS_MAX = 21;
		
		/// <summary>
		/// The three values above 18 that every level's merging leaves untouched.
		/// </summary>
		public const int XUNIT_BOUNS_T = 21;
		
		public const int XUNIT_BOUNS_S = 20;
		
		public const int XUNIT_BOUNS_B = 19;
		
		public const int LEVEL_NU = 0;
		
		public const int LEVEL_01 = 1;
		
		public const int LEVEL_02 = 2;
		
		public const int LEVEL_03 = 3;
		
		public const int LEVEL_04 = 4;
		
		public const int LEVEL_05 = 5;
		
		public const int LEVEL_06 = 6;
		
		public const int DIRECTIVE_INIT = 10;
		
		public const int DIRECTIVE_OPEN = 20;
		
		public const int DIRECTIVE_CLOSE = 21;
		
		public const int DIRECTIVE_FINISH = 30;
		
		public const int DIRECTIVE_RECOVER_LAST_IMAGE = 99;
		
		/// <summary>
		/// Face shown when the tile opens. It starts as IMAGE_SEQ_NULL and changes only through
		/// image_alloc_set.
		/// </summary>
		private int image_alloc;
		
		/// <summary>
		/// The pool the shuffle deals from. alloc_rand_regen permutes it in place and keeps its set
		/// of values, 1 to 42.
		/// </summary>
		private int[] alloc_proto_type;
		
		/// <summary>
		/// The dealt board, one value per cell index 0 to 41. alloc_rand_make returns this same
		/// array, so a later deal overwrites what an earlier caller holds.
		/// </summary>
		private int[] alloc_rand;
		
		public XUnit(int x, int y, int w, int h) {
			this.frame_xy_set(x, y);
			this.frame_wh_set(w, h);
			this.self_status_set(XUnit.SELF_STATUS_NULL);
			this.image_seq_set(XUnit.IMAGE_SEQ_NULL);
			this.sound_seq_set(XUnit.SOUND_SEQ_NULL);
			this.image_alloc_set(XUnit.IMAGE_SEQ_NULL);
			// Two separate arrays with the same contents, because the shuffle reads from one and
			// writes to the other.
			int[] tmpprotorand = new int[] {
					XUnit.IMAGE_SEQ_01,
					XUnit.IMAGE_SEQ_02,
					XUnit.IMAGE_SEQ_03,
					XUnit.IMAGE_SEQ_04,
					XUnit.IMAGE_SEQ_05,
					XUnit.IMAGE_SEQ_06,
					XUnit.IMAGE_SEQ_07,
					XUnit.IMAGE_SEQ_08,
					XUnit.IMAGE_SEQ_09,
					XUnit.IMAGE_SEQ_10,
					XUnit.IMAGE_SEQ_11,
					XUnit.IMAGE_SEQ_12,
					XUnit.IMAGE_SEQ_13,
					XUnit.IMAGE_SEQ_14,
					XUnit.IMAGE_SEQ_15,
					XUnit.IMAGE_SEQ_16,
					XUnit.IMAGE_SEQ_17,
					XUnit.IMAGE_SEQ_18,
					XUnit.IMAGE_SEQ_19,
					XUnit.IMAGE_SEQ_20,
					XUnit.IMAGE_SEQ_21,
					22,
					23,
					24,
					25,
					26,
					27,
					28,
					29,
					30,
					31,
					32,
					33,
					34,
					35,
					36,
					37,
					38,
					39,
					40,
					41,
					42};
			this.alloc_proto_type = tmpprotorand;
			int[] tmpterno = new int[] {
					XUnit.IMAGE_SEQ_01,
					XUnit.IMAGE_SEQ_02,
					XUnit.IMAGE_SEQ_03,
					XUnit.IMAGE_SEQ_04,
					XUnit.IMAGE_SEQ_05,
					XUnit.IMAGE_SEQ_06,
					XUnit.IMAGE_SEQ_07,
					XUnit.IMAGE_SEQ_08,
					XUnit.IMAGE_SEQ_09,
					XUnit.IMAGE_SEQ_10,
					XUnit.IMAGE_SEQ_11,
					XUnit.IMAGE_SEQ_12,
					XUnit.IMAGE_SEQ_13,
					XUnit.IMAGE_SEQ_14,
					XUnit.IMAGE_SEQ_15,
					XUnit.IMAGE_SEQ_16,
					XUnit.IMAGE_SEQ_17,
					XUnit.IMAGE_SEQ_18,
					XUnit.IMAGE_SEQ_19,
					XUnit.IMAGE_SEQ_20,
					XUnit.IMAGE_SEQ_21,
					22,
					23,
					24,
					25,
					26,
					27,
					28,
					29,
					30,
					31,
					32,
					33,
					34,
					35,
					36,
					37,
					38,
					39,
					40,
					41,
					42};
			this.alloc_rand = tmpterno;
			this.directive_set(XUnit.DIRECTIVE_NULL);
			this.directive_time_set(XUnit.DIRECTIVE_TIME_NULL);
		}
		
		/// <summary>
		/// Blocks are tested in order on local copies that are stored at the end. Each multi-step
		/// directive steps through cases on the counter, which is incremented once per call before
		/// any test.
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
			// With no directive, every call stores a blank image. The face set at the end of OPEN
			// is therefore replaced on the following call.
			if (tmpdirective == XUnit.DIRECTIVE_NULL) {
				tmpimage = XUnit.IMAGE_SEQ_NULL;
				tmpsound = XUnit.SOUND_SEQ_NULL;
			}
			// Unlike the other objects, INIT here leaves the tile blank and saves the blank as the
			// last image.
			if ((tmpdirective == XUnit.DIRECTIVE_INIT)) {
				switch (tmpdirectivetime) {
					case XUnit.DIRECTIVE_TIME_ZERO:
					case XUnit.DIRECTIVE_TIME_01:
						tmpstatus = XUnit.SELF_STATUS_INIT;
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XUnit.DIRECTIVE_NULL;
						tmpdirectivetime = XUnit.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Sets status OPEN at the first step and stays blank through DIRECTIVE_TIME_02 and
			// DIRECTIVE_TIME_03. At DIRECTIVE_TIME_04 it shows image_alloc, saves it as the last
			// image and ends.
			if ((tmpdirective == XUnit.DIRECTIVE_OPEN)) {
				switch (tmpdirectivetime) {
					case XUnit.DIRECTIVE_TIME_ZERO:
					case XUnit.DIRECTIVE_TIME_01:
						tmpstatus = XUnit.SELF_STATUS_OPEN;
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_02:
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_03:
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_04:
						tmpimage = this.image_alloc_get();
						tmpsound = XUnit.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XUnit.DIRECTIVE_NULL;
						tmpdirectivetime = XUnit.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// The reverse of OPEN: the face shows at the first step, then blank from
			// DIRECTIVE_TIME_02. The blank is saved as the last image when the directive ends at
			// DIRECTIVE_TIME_04.
			if ((tmpdirective == XUnit.DIRECTIVE_CLOSE)) {
				switch (tmpdirectivetime) {
					case XUnit.DIRECTIVE_TIME_ZERO:
					case XUnit.DIRECTIVE_TIME_01:
						tmpstatus = XUnit.SELF_STATUS_CLOSE;
						tmpimage = this.image_alloc_get();
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_02:
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_03:
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					case XUnit.DIRECTIVE_TIME_04:
						tmpimage = XUnit.IMAGE_SEQ_NULL;
						tmpsound = XUnit.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XUnit.DIRECTIVE_NULL;
						tmpdirectivetime = XUnit.DIRECTIVE_TIME_NULL;
						break;
				}
			}
			// Sets status to NULL at the first step with the face showing. Later steps flash the
			// face until DIRECTIVE_TIME_20.
			if ((tmpdirective == XUnit.DIRECTIVE_FINISH)) {
				switch (tmpdirectivetime) {
					case XUnit.DIRECTIVE_TIME_ZERO:
					case XUnit.DIRECTIVE_TIME_01:
						tmpstatus = XUnit.SELF_STATUS_NULL;
						tmpimage = this.image_alloc_get();
						tmpsound = XUnit.SOUND_SEQ_NULL;
						break;
					// Shows or hides the face by the counter's parity, compared against
					// DIRECTIVE_TIME_01 and DIRECTIVE_TIME_NULL.
					default:
						if ((tmpdirectivetime % 2) == XUnit.DIRECTIVE_TIME_01) {
							tmpimage = this.image_alloc_get();
							tmpsound = XUnit.SOUND_SEQ_NULL;
						}
						if ((tmpdirectivetime % 2) == XUnit.DIRECTIVE_TIME_NULL) {
							tmpimage = XUnit.IMAGE_SEQ_NULL;
							tmpsound = XUnit.SOUND_SEQ_NULL;
						}
						// Checked after the parity tests, so on this step the tile ends blank
						// whatever the parity gave.
						if ((tmpdirectivetime == XUnit.DIRECTIVE_TIME_20)) {
							tmpimage = XUnit.IMAGE_SEQ_NULL;
							tmpsound = XUnit.SOUND_SEQ_NULL;
							this.last_image_seq_set(tmpimage);
							tmpdirective = XUnit.DIRECTIVE_NULL;
							tmpdirectivetime = XUnit.DIRECTIVE_TIME_NULL;
						}
						break;
				}
			}
			// Restores the saved last image for one call. The NULL check has already run, so the
			// image is cleared on the next call.
			if ((tmpdirective == XUnit.DIRECTIVE_RECOVER_LAST_IMAGE)) {
				switch (tmpdirectivetime) {
					case XUnit.DIRECTIVE_TIME_ZERO:
					case XUnit.DIRECTIVE_TIME_01:
						tmpimage = this.last_image_seq_get();
						tmpsound = XUnit.SOUND_SEQ_NULL;
						this.last_image_seq_set(tmpimage);
						tmpdirective = XUnit.DIRECTIVE_NULL;
						tmpdirectivetime = XUnit.DIRECTIVE_TIME_NULL;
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
		/// Order matters: bylevel merges values 1 to 18, so it must run after regen has folded the
		/// deal into 1 to 21.
		/// </summary>
		public int[] alloc_rand_make(int level) {
			this.alloc_rand_regen();
			this.alloc_rand_bylevel(level);
			return this.alloc_rand;
		}
		
		/// <summary>
		/// Deals from alloc_proto_type by swap-removal. A slot picked at random is copied out, then
		/// the last live slot is moved into it and the picked value takes the old last slot. The
		/// source array stays a shuffle of 1 to 42, so a second call deals a full board again.
		/// </summary>
		public void alloc_rand_regen() {
			int i;
			int j;
			int k;
			i = Pair_ELNERO.XUnit.XUNIT_UNIT_MIN;
			// j marks the last live slot of the pool. Slots above j hold values already dealt.
			j = (alloc_rand.Length - 1);
			System.Random rand;
			rand = new Random();
			// i climbs from 0 while j falls from 41, so there are 42 steps and every cell of
			// alloc_rand gets a value.
			while ((i <= (alloc_rand.Length - 1))) {
				// Random.Next(j) returns 0 to j minus 1, so the pick never lands on slot j itself.
				// When j reaches 0, Next(0) returns 0 and the last remaining value is taken.
				k = rand.Next(j);
				this.alloc_rand[i] = this.alloc_proto_type[k];
				this.alloc_proto_type[k] = this.alloc_proto_type[j];
				// Parking the picked value at j keeps it out of later picks, since every later
				// range ends below j.
				this.alloc_proto_type[j] = this.alloc_rand[i];
				i++;
				j--;
			}
			for (int l = Pair_ELNERO.XUnit.XUNIT_UNIT_MIN; (l <= (alloc_rand.Length - 1)); l++) {
				// Folding maps 22 to 42 onto 1 to 21. For example, 30 becomes 9, so each value 1
				// to 21 lands on exactly two cells.
				if ((this.alloc_rand[l] > Pair_ELNERO.XUnit.XUNIT_BOUNS_T)) {
					this.alloc_rand[l] = (this.alloc_rand[l] - Pair_ELNERO.XUnit.XUNIT_BOUNS_T);
				}
			}
		}
		
		/// <summary>
		/// Merges paired values in 1 to 18 into fewer faces. A group of three becomes one face on
		/// six cells, and a group of two becomes one face on four. Distinct faces, bonus included:
		/// level 1 gives 9, level 2 gives 12, level 3 gives 15, level 4 gives 12, level 5 gives 17,
		/// and level 6 keeps all 21. Any other level leaves the deal as it was.
		/// </summary>
		public void alloc_rand_bylevel(int level) {
			int i;
			int j;
			int k;
			int l;
			int m;
			int n;
			switch (level) {
				case Pair_ELNERO.XUnit.LEVEL_01:
					for (i = 0; (i <= (alloc_rand.Length - 1)); i++) {
						// Values 19, 20 and 21 skip all merging and stay as single pairs.
						if (((this.alloc_rand[i] != Pair_ELNERO.XUnit.XUNIT_BOUNS_T) 
									&& ((this.alloc_rand[i] != Pair_ELNERO.XUnit.XUNIT_BOUNS_B) 
									&& (this.alloc_rand[i] != Pair_ELNERO.XUnit.XUNIT_BOUNS_S)))) {
							// Each if tests the value already rewritten by the ones before it. A
							// merged value must not fall inside a later group, or it would be
							// rewritten twice.
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_01) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_02) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_03))) 
										&& true)) {
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_01;
							}
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_04) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_05) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_06))) 
										&& true)) {
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_04;
							}
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_07) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_08) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_09))) 
										&& true)) {
								// This group keeps its highest value, 9, while the other level 1
								// groups keep their lowest. So values 7, 8 and 9 all become 9 on
								// six cells.
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_09;
							}
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_10) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_11) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_12))) 
										&& true)) {
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_10;
							}
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_13) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_14) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_15))) 
										&& true)) {
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_13;
							}
							if ((((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_16) 
										|| ((this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_17) 
										|| (this.alloc_rand[i] == Pair_ELNERO.XUnit.IMAGE_SEQ_18))) 
										&& true)) {
								this.alloc_rand[i] = Pair_ELNERO.XUnit.IMAGE_SEQ_16;
							}
						}
					}
					break;
				// Merges 1 to 3, 4 and 5, 7 to 9, 10 and 11, 13 to 15, and 16 and 17. Values 6, 12
				// and 18 keep their own pairs, since their ifs assign the value to itself.
				case Pair_ELNERO.XUnit.LEVEL_02:
					for (j = 0; (j <= (alloc_rand.Length - 1)); j++) {
						if (((this.alloc_rand[j] != Pair_ELNERO.XUnit.XUNIT_BOUNS_T) 
									&& ((this.alloc_rand[j] != Pair_ELNERO.XUnit.XUNIT_BOUNS_B) 
									&& (this.alloc_rand[j] != Pair_ELNERO.XUnit.XUNIT_BOUNS_S)))) {
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_01) 
										|| ((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_02) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_03))) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_01;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_04) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_05)) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_04;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_06) 
										&& true) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_06;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_07) 
										|| ((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_08) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_09))) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_09;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_10) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_11)) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_10;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_12) 
										&& true) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_12;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_13) 
										|| ((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_14) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_15))) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_13;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_16) 
										|| (this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_17)) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_16;
							}
							if ((((this.alloc_rand[j] == Pair_ELNERO.XUnit.IMAGE_SEQ_18) 
										&& true) 
										&& true)) {
								this.alloc_rand[j] = Pair_ELNERO.XUnit.IMAGE_SEQ_18;
							}
						}
					}
					break;
				// Merges only 1 to 3 (to 1), 7 to 9 (to 9) and 13 to 15 (to 13). Values 4 to 6, 10
				// to 12 and 16 to 18 stay as distinct pairs.
				case Pair_ELNERO.XUnit.LEVEL_03:
					for (k = 0; (k <= (alloc_rand.Length - 1)); k++) {
						if (((this.alloc_rand[k] != Pair_ELNERO.XUnit.XUNIT_BOUNS_T) 
									&& ((this.alloc_rand[k] != Pair_ELNERO.XUnit.XUNIT_BOUNS_B) 
									&& (this.alloc_rand[k] != Pair_ELNERO.XUnit.XUNIT_BOUNS_S)))) {
							if ((((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_01) 
										|| ((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_02) 
										|| (this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_03))) 
										&& true)) {
								this.alloc_rand[k] = Pair_ELNERO.XUnit.IMAGE_SEQ_01;
							}
							if ((((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_07) 
										|| ((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_08) 
										|| (this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_09))) 
										&& true)) {
								this.alloc_rand[k] = Pair_ELNERO.XUnit.IMAGE_SEQ_09;
							}
							if ((((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_13) 
										|| ((this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_14) 
										|| (this.alloc_rand[k] == Pair_ELNERO.XUnit.IMAGE_SEQ_15))) 
										&& true)) {
								this.alloc_rand[k] = Pair_ELNERO.XUnit.IMAGE_SEQ_13;
							}
						}
					}
					break;
				// Each two neighbours merge onto the odd value, giving nine faces on four cells
				// each. For example, 10 becomes 9 and 18 becomes 17.
				case Pair_ELNERO.XUnit.LEVEL_04:
					for (l = 0; (l <= (alloc_rand.Length - 1)); l++) {
						if (((this.alloc_rand[l] != Pair_ELNERO.XUnit.XUNIT_BOUNS_T) 
									&& ((this.alloc_rand[l] != Pair_ELNERO.XUnit.XUNIT_BOUNS_B) 
									&& (this.alloc_rand[l] != Pair_ELNERO.XUnit.XUNIT_BOUNS_S)))) {
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_01) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_02)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_01;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_03) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_04)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_03;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_05) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_06)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_05;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_07) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_08)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_07;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_09) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_10)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_09;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_11) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_12)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_11;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_13) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_14)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_13;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_15) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_16)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_15;
							}
							if ((((this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_17) 
										|| (this.alloc_rand[l] == Pair_ELNERO.XUnit.IMAGE_SEQ_18)) 
										&& true)) {
								this.alloc_rand[l] = Pair_ELNERO.XUnit.IMAGE_SEQ_17;
							}
						}
					}
					break;
				// Four merges: 3 and 4, 7 and 8, 11 and 12, and 15 and 16. The other ten values of
				// 1 to 18 stay paired.
				case Pair_ELNERO.XUnit.LEVEL_05:
					for (m = 0; (m <= (alloc_rand.Length - 1)); m++) {
						if (((this.alloc_rand[m] != Pair_ELNERO.XUnit.XUNIT_BOUNS_T) 
									&& ((this.alloc_rand[m] != Pair_ELNERO.XUnit.XUNIT_BOUNS_B) 
									&& (this.alloc_rand[m] != Pair_ELNERO.XUnit.XUNIT_BOUNS_S)))) {
							if ((((this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_03) 
										|| (this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_04)) 
										&& true)) {
								this.alloc_rand[m] = Pair_ELNERO.XUnit.IMAGE_SEQ_03;
							}
							if ((((this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_07) 
										|| (this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_08)) 
										&& true)) {
								this.alloc_rand[m] = Pair_ELNERO.XUnit.IMAGE_SEQ_07;
							}
							if ((((this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_11) 
										|| (this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_12)) 
										&& true)) {
								this.alloc_rand[m] = Pair_ELNERO.XUnit.IMAGE_SEQ_11;
							}
							if ((((this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_15) 
										|| (this.alloc_rand[m] == Pair_ELNERO.XUnit.IMAGE_SEQ_16)) 
										&& true)) {
								this.alloc_rand[m] = Pair_ELNERO.XUnit.IMAGE_SEQ_15;
							}
						}
					}
					break;
				// The loop body is empty, so level 6 plays with the folded deal: 21 faces on two
				// cells each.
				case Pair_ELNERO.XUnit.LEVEL_06:
					for (n = 0; (n <= (alloc_rand.Length - 1)); n++) {
					}
					break;
			}
		}
		
		public int image_alloc_get() {
			return this.image_alloc;
		}
		
		/// <summary>
		/// No range check. The value set here is what the open, close and finish sequences display.
		/// </summary>
		public void image_alloc_set(int alloc) {
			this.image_alloc = alloc;
		}
	}
}
