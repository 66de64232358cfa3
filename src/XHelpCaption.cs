/*
 * Holds frame positions for a set of help captions and steps a text caption, chosen by an article
 * number, through an init step and a restore step. Each call of directive_time_run reads the
 * inherited state into locals, advances the directive time, runs the init block and then the
 * restore block, and writes everything back. Init selects the first article and records it as the
 * last article; restore brings that recorded article back. Both blocks return the directive to
 * DIRECTIVE_NULL, so each acts in a single call.
 */
namespace Pair_ELNERO
{
	public class XHelpCaption : BLiteral {
		public const int XHELPCAPTION_CONTENT_FRAME_X_INIT    =  45;
		public const int XHELPCAPTION_CONTENT_FRAME_Y_INIT    = 105;
		public const int XHELPCAPTION_CONTENT_FRAME_W_INIT    =  60;
		public const int XHELPCAPTION_CONTENT_FRAME_H_INIT    =  14;

		/// <summary>
		/// The up, down, left, right and open frames form a cross. Up is at y 105 and down at y
		/// 160, while left at x 10 and right at x 80 sit on the open frame's row at y 135. All five
		/// are 50 by 50.
		/// </summary>
		public const int XHELPCAPTION_UP_FRAME_X_INIT    =  45;
		public const int XHELPCAPTION_UP_FRAME_Y_INIT    = 105;
		public const int XHELPCAPTION_UP_FRAME_W_INIT    =  50;
		public const int XHELPCAPTION_UP_FRAME_H_INIT    =  50;

		public const int XHELPCAPTION_DOWN_FRAME_X_INIT  =  45;
		public const int XHELPCAPTION_DOWN_FRAME_Y_INIT  = 160;
		public const int XHELPCAPTION_DOWN_FRAME_W_INIT  =  50;
		public const int XHELPCAPTION_DOWN_FRAME_H_INIT  =  50;

		public const int XHELPCAPTION_LEFT_FRAME_X_INIT  =  10;
		public const int XHELPCAPTION_LEFT_FRAME_Y_INIT  = 135;
		public const int XHELPCAPTION_LEFT_FRAME_W_INIT  =  50;
		public const int XHELPCAPTION_LEFT_FRAME_H_INIT  =  50;

		public const int XHELPCAPTION_RIGHT_FRAME_X_INIT =  80;
		public const int XHELPCAPTION_RIGHT_FRAME_Y_INIT = 135;
		public const int XHELPCAPTION_RIGHT_FRAME_W_INIT =  50;
		public const int XHELPCAPTION_RIGHT_FRAME_H_INIT =  50;

		public const int XHELPCAPTION_OPEN_FRAME_X_INIT  =  45;
		public const int XHELPCAPTION_OPEN_FRAME_Y_INIT  = 135;
		public const int XHELPCAPTION_OPEN_FRAME_W_INIT  =  50;
		public const int XHELPCAPTION_OPEN_FRAME_H_INIT  =  50;

		/// <summary>
		/// The T, M and S frames form a column at x 135, at y 113, 135 and 160.
		/// </summary>
		public const int XHELPCAPTION_T_FRAME_X_INIT =  135;
		public const int XHELPCAPTION_T_FRAME_Y_INIT = 113;
		public const int XHELPCAPTION_T_FRAME_W_INIT =  50;
		public const int XHELPCAPTION_T_FRAME_H_INIT =  50;

		public const int XHELPCAPTION_M_FRAME_X_INIT =  135;
		public const int XHELPCAPTION_M_FRAME_Y_INIT = 135;
		public const int XHELPCAPTION_M_FRAME_W_INIT =  50;
		public const int XHELPCAPTION_M_FRAME_H_INIT =  50;

		public const int XHELPCAPTION_S_FRAME_X_INIT =  135;
		public const int XHELPCAPTION_S_FRAME_Y_INIT = 160;
		public const int XHELPCAPTION_S_FRAME_W_INIT =  50;
		public const int XHELPCAPTION_S_FRAME_H_INIT =  50;
			
		public const int SELF_STATUS_INIT    = 10;

		public const int LITERAL_SEQ_01   = 1;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_RECOVER_LAST_ARTICLE = 99;

		public XHelpCaption( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( SELF_STATUS_NULL );
			article_seq_set ( ARTICLE_SEQ_NULL );
			sound_seq_set ( SOUND_SEQ_NULL );
			directive_set ( DIRECTIVE_NULL );
			directive_time_set ( DIRECTIVE_TIME_ZERO );
		}//XHelpCaption

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			int       article_seq     = article_seq_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// The time is advanced before the cases are tested, and the blocks act only when the
			// new value equals DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_START. Any other count leaves
			// the directive pending while the time keeps rising.
			directive_time++;
			// While idle, the article is forced to 0 on every call, so an article number written
			// while no directive is pending is cleared on the next run.
			if ( directive == DIRECTIVE_NULL ) {
				article_seq  = 0;
				sound_seq    = SOUND_SEQ_NULL;
			}
			//DIRECTIVE_INIT
			switch( directive ) {
				case DIRECTIVE_INIT: {
					switch( directive_time ) {
						case DIRECTIVE_TIME_ZERO:
						case DIRECTIVE_TIME_START:
							self_status    = SELF_STATUS_INIT;
							article_seq    = LITERAL_SEQ_01;
							sound_seq      = SOUND_SEQ_NULL;
							// Recording the chosen article lets the restore directive bring it
							// back later.
							last_article_seq_set( article_seq );
							directive      = DIRECTIVE_NULL;
							directive_time = DIRECTIVE_TIME_ZERO;
							break;

						default :
								break;
					}//switch( directive_time ) 
				}
					break;

				default :
						break;
			}//switch( directive ) 
			//DIRECTIVE_RECOVER_LAST_ARTICLE
			switch( directive ) {
				case DIRECTIVE_RECOVER_LAST_ARTICLE: {
					switch( directive_time ) {
						case DIRECTIVE_TIME_ZERO:
						case DIRECTIVE_TIME_START:
							// Reads back the article recorded by init or by an earlier restore,
							// and records it again; status is left as it was.
							article_seq    = last_article_seq_get();
							sound_seq      = SOUND_SEQ_NULL;
							last_article_seq_set( article_seq );
							directive      = DIRECTIVE_NULL;
							directive_time = DIRECTIVE_TIME_ZERO;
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
			article_seq_set ( article_seq );
			sound_seq_set ( sound_seq );
			directive_set ( directive );
			directive_time_set ( directive_time );
		}//directive_time_run

	}//class
}// namespace
