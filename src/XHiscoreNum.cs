/*
 * Holds six stacked frame positions for high score rows and steps a numeric display through init,
 * show, hide and restore on each call of directive_time_run. The method copies the inherited
 * number, unit, sound and directive state into locals, advances the directive time, runs the four
 * directive blocks in order and writes the locals back. Every block finishes within one call and
 * returns the directive to 0. Init, show and hide each record the unit they set so that restore
 * can bring it back. Of all the blocks, only init changes the number, and it sets it to zero.
 */
namespace Pair_ELNERO
{
	public class XHiscoreNum : BNumeric {
		/// <summary>
		/// Rows S1 to S6 share x 60 and a 60 by 60 size, and each row sits 15 lower than the one
		/// before: y 85, 100, 115, 130, 145 and 160.
		/// </summary>
		public const int XHISCORENUM_S1_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S1_FRAME_Y_INIT    =  85;
		public const int XHISCORENUM_S1_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S1_FRAME_H_INIT    =  60;

		public const int XHISCORENUM_S2_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S2_FRAME_Y_INIT    = 100;
		public const int XHISCORENUM_S2_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S2_FRAME_H_INIT    =  60;

		public const int XHISCORENUM_S3_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S3_FRAME_Y_INIT    = 115;
		public const int XHISCORENUM_S3_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S3_FRAME_H_INIT    =  60;

		public const int XHISCORENUM_S4_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S4_FRAME_Y_INIT    = 130;
		public const int XHISCORENUM_S4_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S4_FRAME_H_INIT    =  60;

		public const int XHISCORENUM_S5_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S5_FRAME_Y_INIT    = 145;
		public const int XHISCORENUM_S5_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S5_FRAME_H_INIT    =  60;

		public const int XHISCORENUM_S6_FRAME_X_INIT    =  60;
		public const int XHISCORENUM_S6_FRAME_Y_INIT    = 160;
		public const int XHISCORENUM_S6_FRAME_W_INIT    =  60;
		public const int XHISCORENUM_S6_FRAME_H_INIT    =  60;

		public const int SELF_STATUS_INIT    = 10;
		public const int SELF_STATUS_SHOW    = 20;
		public const int SELF_STATUS_HIDE    = 30;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_SHOW = 20;
		public const int DIRECTIVE_HIDE = 30;
		public const int DIRECTIVE_RECOVER_LAST_NUMERIC = 99;

		public XHiscoreNum( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( 0 );
			num_set ( NUM_ZERO );
			num_unit_set ( NUM_UNIT_NULL );
			color_set ( COLOR_NULL );
			sound_seq_set ( 0 );

			directive_set ( 0 );
			directive_time_set ( 0 );
		}//XHiscoreNum

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			long      num             = num_get();
			string    num_unit        = num_unit_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// The time rises before the cases are checked, so a directive stored with time 0
			// matches case 1 on the next call. A stale count above 0 means cases 0 and 1 are never
			// reached.
			directive_time++;
			// When no directive is pending, each call clears the unit and the sound while the time
			// goes on counting.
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
							// Init zeroes the number and sets an empty unit; later shows keep
							// whatever number is stored.
							num            = ( long)0;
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

			//DIRECTIVE_SHOW
			switch( directive ) {
				case DIRECTIVE_SHOW: {
					switch( directive_time ) {
						case 0:
						case 1:
							self_status    = SELF_STATUS_SHOW;
							// Show changes only the status and the unit, keeps the stored number,
							// and ends in this one call.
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
							// Hide sets NUM_UNIT_NULL rather than the empty string used by init
							// and show, and records it.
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
							// Restore brings back the unit recorded by the last init, show, hide
							// or restore, and leaves the status and the number as they are.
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
