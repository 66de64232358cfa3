/*
 * Keeps the frame for a play count readout and runs a per-tick state machine for it through
 * directive_time_run. Each call loads the number, unit, sound, status and directive from the
 * inherited state, advances the directive time, lets the init, show, hide and restore blocks act
 * in that order, and stores the results. Each directive completes in a single call and resets the
 * directive and its time to 0.
 */
namespace Pair_ELNERO
{
	public class XPlayTimes : BNumeric {
		public const int XPLAYTIMESNUM_FRAME_X_INIT    = 150;
		public const int XPLAYTIMESNUM_FRAME_Y_INIT    =  32;
		public const int XPLAYTIMESNUM_FRAME_W_INIT    = 100;
		public const int XPLAYTIMESNUM_FRAME_H_INIT    =  14;
	
		public const int SELF_STATUS_INIT    = 10;
		public const int SELF_STATUS_SHOW    = 20;
		public const int SELF_STATUS_HIDE    = 30;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_SHOW = 20;
		public const int DIRECTIVE_HIDE = 30;
		public const int DIRECTIVE_RECOVER_LAST_NUMERIC = 99;

		public XPlayTimes( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( 0 );
			num_set ( NUM_ZERO );
			num_unit_set ( NUM_UNIT_NULL );
			color_set ( COLOR_NULL );
			sound_seq_set ( 0 );

			directive_set ( 0 );
			directive_time_set ( 0 );
		}//XPlayTimes

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			long      num             = num_get();
			string    num_unit        = num_unit_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// Because the time is incremented first, cases 0 and 1 match only when the stored time
			// was -1 or 0. A directive left with a larger time never acts.
			directive_time++;
			// Idle calls clear the unit and the sound.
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
							num            = ( long)0;
							num_unit       = "";
							sound_seq      = 0;
							// Init, show and hide each record the unit they set, for later use by
							// restore.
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

			//DIRECTIVE_SHOW
			switch( directive ) {
				case DIRECTIVE_SHOW: {
					switch( directive_time ) {
						case 0:
						case 1:
							self_status    = SELF_STATUS_SHOW;
							// The number is read again unchanged, so show changes only the status
							// and the unit.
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

			//DIRECTIVE_HIDE
			switch( directive ) {
				case DIRECTIVE_HIDE: {
					switch( directive_time ) {
						case 0:
						case 1:
							self_status    = SELF_STATUS_HIDE;
							num            = num_get();
							// Hide uses NUM_UNIT_NULL, where init and show use the empty string.
							num_unit       = NUM_UNIT_NULL;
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

			//DIRECTIVE_RECOVER_LAST_NUMERIC
			switch( directive ) {
				case DIRECTIVE_RECOVER_LAST_NUMERIC: {
					switch( directive_time ) {
						case 0:
						case 1:
							// Restores the recorded unit without touching the status or the
							// number.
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

	}//class
}// namespace
