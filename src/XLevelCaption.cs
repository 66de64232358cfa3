/*
 * Drives the level caption, placed by default at (3, 166) with a 100 by 100 frame. The constructor
 * clears all state; each directive_time_run call advances the counter, applies DIRECTIVE_INIT or
 * DIRECTIVE_RECOVER_LAST_ARTICLE when the counter matches, and stores the results back.
 */
namespace Pair_ELNERO {
public class XLevelCaption:BLiteral { 

	public const int  XLEVELCAPTION_FRAME_X_INIT  = 3;
	public const int  XLEVELCAPTION_FRAME_Y_INIT  = 166;
	public const int  XLEVELCAPTION_FRAME_W_INIT  = 100;
	public const int  XLEVELCAPTION_FRAME_H_INIT  = 100;
	public const int  SELF_STATUS_INIT     =  10;
	public const int  LITERAL_SEQ_01    =  1    ;
	public const int  DIRECTIVE_INIT    =  10   ;
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


        public XLevelCaption(int x,int y,
         				int w,int h){

		  frame_xy_set(x,y);
		  frame_wh_set(w,h);
		  self_status_set(SELF_STATUS_NULL);
		  article_seq_set(ARTICLE_SEQ_NULL);
		  sound_seq_set(SOUND_SEQ_NULL)  ;
		  directive_set(DIRECTIVE_NULL)  ;
		  directive_time_set(DIRECTIVE_TIME_ZERO);
	}






	public void directive_time_run(){
		
		int status = this.self_status_get();
		int seq   = this.article_seq_get();
		int sound_seq= this.sound_seq_get();
		int directive = this.directive_get();
		int directive_time = this.directive_time_get();


		directive_time += 1 ;


		if (directive == DIRECTIVE_NULL){
		  	seq = ARTICLE_SEQ_NULL ;
		    	sound_seq =SOUND_SEQ_NULL ;
		} 


		if(directive == XLevelCaption.DIRECTIVE_INIT){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =SELF_STATUS_INIT;
			seq = LITERAL_SEQ_01 ;
			sound_seq = SOUND_SEQ_NULL ;
			// Saving the article here is what a later DIRECTIVE_RECOVER_LAST_ARTICLE reads back.
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		// Restores the article saved by last_article_seq_set and leaves status alone. A handled
		// DIRECTIVE_INIT has already reset directive to DIRECTIVE_NULL, so the two blocks never
		// both run in one call.
		if (directive == XLevelCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			seq = this.last_article_seq_get();
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		this.self_status_set(status);
		this.article_seq_set(seq);
		this.sound_seq_set(sound_seq);
		this.directive_set(directive);
		this.directive_time_set(directive_time);
	}



  }
}
