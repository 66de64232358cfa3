/*
 * Holds a score readout that counts up toward a target in steps, driven one tick at a time by
 * directive_time_run. The target lives in num_up and is read through num_up_get on each count-up
 * call. Each call copies the inherited state into locals, advances the time, runs the init,
 * count-up and restore blocks in order, and writes the locals back. Count-up spans several calls
 * and ends by setting the number to the target and the directive to 0. Init and restore each end
 * in one call.
 */
namespace Pair_ELNERO
{
	public class XScore : BNumeric {
		public const int XSCORE_FRAME_X_INIT    = 120;
		public const int XSCORE_FRAME_Y_INIT    = 166;
		public const int XSCORE_FRAME_W_INIT    = 200;
		public const int XSCORE_FRAME_H_INIT    =  21;


		public const int SELF_STATUS_INIT    = 10;
		public const int SELF_STATUS_UPPS    = 20;

		public const string NUM_UNIT_PLUS   = "+";
		public const string NUM_UNIT_MINUS  = "-";

		public const int NUM_UP_TIMES_NU    = 0;
		public const int NUM_UP_TIMES_01    = 1;
		public const int NUM_UP_TIMES_02    = 2;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_UPPS = 20;
		public const int DIRECTIVE_RECOVER_LAST_NUMERIC = 99;

		/// <summary>
		/// Target value for the count-up; the constructor sets it to 0.
		/// </summary>
		public long    num_up;
		/// <summary>
		/// The constructor sets this to 1, and it is read or written only through its accessors;
		/// directive_time_run does not use it.
		/// </summary>
		public int     num_up_times;

		public XScore( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( 0 );
			num_set ( NUM_ZERO );
			num_unit_set ( NUM_UNIT_NULL );
			color_set ( COLOR_NULL );
			sound_seq_set ( 0 );
			num_up_set ( NUM_ZERO );
			num_up_times_set ( NUM_UP_TIMES_01 );

			directive_set ( 0 );
			directive_time_set ( 0 );
		}//XScore

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			long      num             = num_get();
			string    num_unit        = num_unit_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// The time rises before the cases are tested, so a directive stored with time 0
			// reaches case 1 on the first call.
			directive_time++;
			if ( directive == 0 ) {
				num_unit    = NUM_UNIT_NULL;
				sound_seq   = 0;
			}
			//DIRECTIVE_INIT
			switch( directive ) {
				case DIRECTIVE_INIT: {
					switch( directive_time ) {
						case 0:
						case 1:
							self_status    = SELF_STATUS_INIT;
							// Unlike the other numeric readouts, init here keeps the stored number
							// rather than zeroing it.
							num            = num_get();
							num_unit       = "";
							sound_seq      = 0;

							last_num_unit_set( num_unit );
							directive      = 0;
							directive_time = 0;
							break;

						default :
								break;
					}//switch( directive_time ) 
				}
					break;

				default :
						break;
			}//switch( directive ) 


			//DIRECTIVE_UPPS
			switch( directive ) {
				case DIRECTIVE_UPPS: {
					switch( directive_time ) {
						case 0:
						case 1:
							// The first call of a count-up only sets the status and the unit;
							// stepping starts on the next call.
							self_status    = SELF_STATUS_UPPS;
							num            = num_get();
							num_unit       = NUM_UNIT_NULL;
							sound_seq      = 0;
							break;

						default :
						// The step is 100 per tick, and never past num_up. For example, from 0 with
						// num_up 250 the ticks show 100, 200 and 250, then the next tick sets 250
						// and ends.
						if ( num < num_up_get() ) {
							num            = System.Math.Min( num + 100, num_up_get() );
							num_unit       = "";
							sound_seq      = 0;
						} else  {
							// If the number already exceeds the target, this branch snaps it down
							// to the target in one call. The unit is then recorded and the
							// directive ends.
							num            = num_up_get();
							num_unit       = "";
							sound_seq      = 0;
							last_num_unit_set( num_unit );
						
							directive      = 0;
							directive_time = 0;
						} 
							break;

					}//switch( directive_time ) 
				}
					break;

				default :
						break;
			}//switch( directive ) 

			//DIRECTIVE_RECOVER_LAST_NUMERIC
			switch( directive ) {
				case DIRECTIVE_RECOVER_LAST_NUMERIC: {
					switch( directive_time ) {
						case 0:
						case 1:
							// Restore reapplies the recorded unit only; the number and the target
							// are untouched.
							num_unit       = last_num_unit_get();
							sound_seq      = 0;
							last_num_unit_set( num_unit );
							directive      = 0;
							directive_time = 0;
							break;

						default :
								break;
					}//switch( directive_time ) 
				}
					break;

				default :
						break;
			}//switch( directive ) 

			//-
			self_status_set ( self_status );
			num_set ( num );
			num_unit_set ( num_unit );
			sound_seq_set ( sound_seq );
			directive_set ( directive );
			directive_time_set ( directive_time );
		}//directive_time_run

		public long num_up_get(  ) {
			return( num_up );
		}//num_up_get
		public void num_up_set( long n ) {
			num_up = n;
		}//num_up_set
		public long num_up_times_get(  ) {
			return( num_up_times );
		}//num_up_times_get
		public void num_up_times_set( int n ) {
			num_up_times = n;
		}//num_up_times_set
	}//class
}// namespace
