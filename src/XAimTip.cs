/*
 * Drives a small numeric tip through init, show, hide and restore steps, with one call of
 * directive_time_run per tick. A directive code stored in the inherited state selects the step.
 * Each run copies that state into locals, advances the directive time, lets four switch blocks act
 * in order, and writes all locals back at the end. Because the blocks run in sequence on the same
 * locals, a block that changes the directive hands off to a later block within the same call, as
 * show does to hide. A second position, kept apart from the frame, is moved into the frame when
 * showing starts.
 */
namespace Pair_ELNERO
{
	public class XAimTip : BNumeric {
		public const int XAIMTIP_FRAME_X_INIT =  1;
		public const int XAIMTIP_FRAME_Y_INIT = 15;
		public const int XAIMTIP_FRAME_W_INIT = 23;
		public const int XAIMTIP_FRAME_H_INIT = 21;		

		public const int SELF_STATUS_INIT    = 10;
		public const int SELF_STATUS_SHOW    = 20;
		public const int SELF_STATUS_HIDE    = 30;
		

		public const string NUM_UNIT_PLUS   = "+";
		public const string NUM_UNIT_MINUS  = "-";

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_SHOW = 20;
		public const int DIRECTIVE_HIDE = 30;
		public const int DIRECTIVE_RECOVER_LAST_NUMERIC = 99;

		/// <summary>
		/// Second position kept apart from the frame. The constructor sets it to its x and y, and
		/// it is copied into the frame when a show starts.
		/// </summary>
		private int frame_x2;
		private int frame_y2;


		public XAimTip( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( 0 );
			num_set ( NUM_ZERO );
			num_unit_set ( NUM_UNIT_NULL );
			color_set ( COLOR_NULL );
			sound_seq_set ( 0 );

	 		frame_x2y2_set( x, y );

			directive_set ( 0 );
			directive_time_set ( 0 );
		}//XAimTip

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			long      num             = num_get();
			string    num_unit        = num_unit_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// The time is advanced before any case is tested, so a directive stored with time 0
			// first matches case 1. Case 0 is reached only when a block earlier in this call has
			// reset the time, and a larger leftover time never reaches cases 0 or 1.
			directive_time++;
			// While idle, each tick clears the unit and the sound, and the time keeps counting.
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

			//DIRECTIVE_SHOW
			switch( directive ) {
				case DIRECTIVE_SHOW: {
					switch( directive_time ) {
						case 0:
						case 1:
							self_status    = SELF_STATUS_SHOW;
							// Moves the frame to the stored second position, so every show starts
							// there.
							frame_xy_set( frame_x2_get(), frame_y2_get() );
							num            = num_get();
							num_unit       = NUM_UNIT_NULL;
							sound_seq      = 0;
							break;

						default :
							// From tick 21 the unit is set to the empty string; ticks 2 to 20 keep
							// the unit chosen at case 1.
							if ( directive_time > 20 ) {
								num            = num_get();
								num_unit       = "";
								sound_seq      = 0;
							}
							// At tick 50 the show hands off: the directive becomes hide with time
							// 0, and the hide block below sees that time and acts in this same
							// call.
							if ( directive_time == 50 ) {
								num            = num_get();
								num_unit       = NUM_UNIT_NULL;
								sound_seq      = 0;
								last_num_unit_set( num_unit );

								directive      = DIRECTIVE_HIDE;
								directive_time = 0;
							}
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

		public void frame_x2_set( int x2 ) {
			frame_x2 = x2;
		}//frame_x2_set
		public void frame_y2_set( int y2 ) {
			frame_y2 = y2;
		}//frame_y2_set
		public void frame_x2y2_set( int x2, int y2 ) {
			frame_x2 = x2;
			frame_y2 = y2;
		}//frame_x2y2_set

		public int frame_x2_get(  ) {
			return( frame_x2 );
		}//frame_x2_get
		public int frame_y2_get(  ) {
			return( frame_y2 ); 
		}//frame_y2_get
		public void frame_x2y2_get( ref int x2, ref int y2 ) {
			x2 = frame_x2;
			y2 = frame_y2;
		}//frame_x2y2_get
		
	}//class
}// namespace
