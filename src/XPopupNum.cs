/*
 * Carries the border and frame layout of a popup with several numeric readouts, and steps one
 * readout through init, show, hide and restore on each call of directive_time_run. The method
 * reads the inherited state into locals, raises the directive time, runs the four directive blocks
 * in order and stores the locals again. Each block acts on the first matching call and sets the
 * directive and the time back to 0, so every directive lasts one call. Init clears the number,
 * while show and hide keep it.
 */
namespace Pair_ELNERO
{
	public class XPopupNum : BNumeric {
		public const int XBORDER_L    =  30;
		public const int XBORDER_T    =  40;
		public const int XBORDER_W    = 120;
		public const int XBORDER_H    = 100;
		public const int XBORDER_D    =   3;
		public const int XBORDER_B    =  13; 

		/// <summary>
		/// The readouts sit in two columns at x 33 and x 93, on rows 26 apart at y 69, 95 and 121.
		/// Only the right column has a readout on the y 69 row.
		/// </summary>
		public const int XLEVELNUM_FRAME_X_INIT    =  93;
		public const int XLEVELNUM_FRAME_Y_INIT    =  69;
		public const int XLEVELNUM_FRAME_W_INIT    = 100;
		public const int XLEVELNUM_FRAME_H_INIT    = 100;

		public const int XHITRATENUM_FRAME_X_INIT    =  33;
		public const int XHITRATENUM_FRAME_Y_INIT    =  95;
		public const int XHITRATENUM_FRAME_W_INIT    = 100;
		public const int XHITRATENUM_FRAME_H_INIT    = 100;

		public const int XCOMBOHITRATENUM_FRAME_X_INIT    =  93;
		public const int XCOMBOHITRATENUM_FRAME_Y_INIT    =  95;
		public const int XCOMBOHITRATENUM_FRAME_W_INIT    = 100;
		public const int XCOMBOHITRATENUM_FRAME_H_INIT    = 100;

		public const int XELAPSEDTIMENUM_FRAME_X_INIT    =  33;
		public const int XELAPSEDTIMENUM_FRAME_Y_INIT    = 121;
		public const int XELAPSEDTIMENUM_FRAME_W_INIT    = 100;
		public const int XELAPSEDTIMENUM_FRAME_H_INIT    = 100;

		public const int XEXTRABONUSNUM_FRAME_X_INIT    =  93;
		public const int XEXTRABONUSNUM_FRAME_Y_INIT    = 121;
		public const int XEXTRABONUSNUM_FRAME_W_INIT    = 100;
		public const int XEXTRABONUSNUM_FRAME_H_INIT    = 100;

		public const int SELF_STATUS_INIT    = 10;
		public const int SELF_STATUS_SHOW    = 20;
		public const int SELF_STATUS_HIDE    = 30;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_SHOW = 20;
		public const int DIRECTIVE_HIDE = 30;
		public const int DIRECTIVE_RECOVER_LAST_NUMERIC = 99;

		public XPopupNum( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( 0 );
			num_set ( NUM_ZERO );
			num_unit_set ( NUM_UNIT_NULL );
			color_set ( COLOR_NULL );
			sound_seq_set ( 0 );

			directive_set ( 0 );
			directive_time_set ( 0 );
		}//XPopupNum

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			long      num             = num_get();
			string    num_unit        = num_unit_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// Because the time is incremented first, a directive stored with time 0 is handled on
			// the next call as case 1; case 0 needs a stored time of -1.
			directive_time++;
			// With no directive pending, each call resets the unit and the sound, and the time
			// keeps climbing.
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
							// Each block records the unit it chose so that restore can return to
							// it.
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
							// Show leaves the stored number as it is and only sets the status, an
							// empty unit and the record.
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
							// Hide uses NUM_UNIT_NULL for the unit rather than the empty string.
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
							// Restore changes only the unit and the sound; the status and the
							// number keep their values.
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
