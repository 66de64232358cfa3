/*
 * Drives the score caption, placed by default at (90, 166) with a 100 by 100 frame. The
 * constructor clears status, article, sound and directive. Each directive_time_run call advances
 * the counter, handles DIRECTIVE_INIT or DIRECTIVE_RECOVER_LAST_ARTICLE when it matches, and
 * writes the results back.
 */
namespace Pair_ELNERO {
public class XScoreCaption:BLiteral { 

	public const int  XSCORECAPTION_FRAME_X_INIT  = 90;
	public const int  XSCORECAPTION_FRAME_Y_INIT  = 166;
	public const int  XSCORECAPTION_FRAME_W_INIT  = 100;
	public const int  XSCORECAPTION_FRAME_H_INIT  = 100;
	public const int  SELF_STATUS_INIT     =  10;
	public const int  LITERAL_SEQ_01    =  1    ;
	public const int  DIRECTIVE_INIT    =  10   ;
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


        public XScoreCaption(int x,int y,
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


		// DIRECTIVE_INIT sets status to SELF_STATUS_INIT and the article to 1 and saves that
		// article as the last one. It then returns to DIRECTIVE_NULL with the counter at
		// DIRECTIVE_TIME_ZERO.
		if(directive == XScoreCaption.DIRECTIVE_INIT){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =SELF_STATUS_INIT;
			seq = LITERAL_SEQ_01 ;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if (directive == XScoreCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			// Reads back the article last saved, such as 1 after DIRECTIVE_INIT; status is not
			// changed.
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
