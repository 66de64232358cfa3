/*
 * Keeps frame positions for registration captions and runs a text caption's init and restore
 * steps, once per call of directive_time_run. The method loads the status, article, sound and
 * directive, advances the directive time, lets init pick the first article and restore reapply the
 * recorded one, then stores the locals. Both steps set the directive back to DIRECTIVE_NULL in the
 * call that handles them.
 */
namespace Pair_ELNERO
{
	public class XRegCaption : BLiteral {
		public const int XREGCAPTION_USERNAME_FRAME_X_INIT    =  10;
		public const int XREGCAPTION_USERNAME_FRAME_Y_INIT    =  52;
		public const int XREGCAPTION_USERNAME_FRAME_W_INIT    = 100;
		public const int XREGCAPTION_USERNAME_FRAME_H_INIT    =  14;

		public const int XREGCAPTION_ACTIVECODE_FRAME_X_INIT    =  10;
		public const int XREGCAPTION_ACTIVECODE_FRAME_Y_INIT    =  76;
		public const int XREGCAPTION_ACTIVECODE_FRAME_W_INIT    = 100;
		public const int XREGCAPTION_ACTIVECODE_FRAME_H_INIT    =  14;

		/// <summary>
		/// The OK and NO frames share position x 10, y 32 and size 200 by 14. They sit above the
		/// user name row at y 52 and the code row at y 76.
		/// </summary>
		public const int XREGCAPTION_REG_OK_FRAME_X_INIT    =  10;
		public const int XREGCAPTION_REG_OK_FRAME_Y_INIT    =  32;
		public const int XREGCAPTION_REG_OK_FRAME_W_INIT    = 200;
		public const int XREGCAPTION_REG_OK_FRAME_H_INIT    =  14;


		public const int XREGCAPTION_REG_NO_FRAME_X_INIT    =  10;
		public const int XREGCAPTION_REG_NO_FRAME_Y_INIT    =  32;
		public const int XREGCAPTION_REG_NO_FRAME_W_INIT    = 200;
		public const int XREGCAPTION_REG_NO_FRAME_H_INIT    =  14;


		public const int SELF_STATUS_INIT    = 10;

		public const int LITERAL_SEQ_01   = 1;

		public const int DIRECTIVE_INIT = 10;
		public const int DIRECTIVE_RECOVER_LAST_ARTICLE = 99;

		public XRegCaption( int x, int y, int w, int h ) {
	 		frame_xy_set( x, y );
	 		frame_wh_set( w, h );

			self_status_set ( SELF_STATUS_NULL );
			article_seq_set ( ARTICLE_SEQ_NULL );
			sound_seq_set ( SOUND_SEQ_NULL );
			directive_set ( DIRECTIVE_NULL );
			directive_time_set ( DIRECTIVE_TIME_ZERO );
		}//XRegCaption

		public void directive_time_run(  ) {
			int       self_status     = self_status_get();
			int       article_seq     = article_seq_get();
			int       sound_seq       = sound_seq_get();
			int       directive       = directive_get();
			int       directive_time  = directive_time_get();
			// Matching happens against the advanced time, so only a directive whose new time
			// equals DIRECTIVE_TIME_ZERO or DIRECTIVE_TIME_START is handled. Otherwise it stays
			// pending while the time rises.
			directive_time++;
			// An idle caption has its article set to 0 on every call, which clears any article
			// written outside a directive.
			if ( directive == DIRECTIVE_NULL ) {
				article_seq  = 0;
				sound_seq    = SOUND_SEQ_NULL;
			}//DIRECTIVE_INIT
			switch( directive ) {
				case DIRECTIVE_INIT: {
					switch( directive_time ) {
						case DIRECTIVE_TIME_ZERO:
						case DIRECTIVE_TIME_START:
							self_status    = SELF_STATUS_INIT;
							article_seq    = LITERAL_SEQ_01;
							sound_seq      = SOUND_SEQ_NULL;
							// Stores the chosen article so restore can bring it back.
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
							// Reapplies and re-records the stored article; the status is left
							// unchanged.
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
