/*
 * Drives one main-menu caption. The five preset frames share x = 75 and a 60 by 14 size, with y at
 * 63, 82, 102, 121 and 140, so rows are 19 or 20 pixels apart. The constructor clears status,
 * article, sound and directive, and each directive_time_run call steps the directive counter and
 * applies DIRECTIVE_INIT or DIRECTIVE_RECOVER_LAST_ARTICLE once the counter matches.
 */
namespace Pair_ELNERO {
public class XMainCaption:BLiteral { 

	public const int  XMAINCAPTION_START_FRAME_X_INIT  = 75;
	public const int  XMAINCAPTION_START_FRAME_Y_INIT  = 63;
	public const int  XMAINCAPTION_START_FRAME_W_INIT  = 60;
	public const int  XMAINCAPTION_START_FRAME_H_INIT  = 14;

	public const int  XMAINCAPTION_OPTION_FRAME_X_INIT  = 75;
	public const int  XMAINCAPTION_OPTION_FRAME_Y_INIT  = 82;
	public const int  XMAINCAPTION_OPTION_FRAME_W_INIT  = 60;
	public const int  XMAINCAPTION_OPTION_FRAME_H_INIT  = 14;

	public const int  XMAINCAPTION_HISCORE_FRAME_X_INIT  = 75;
	public const int  XMAINCAPTION_HISCORE_FRAME_Y_INIT  = 102;
	public const int  XMAINCAPTION_HISCORE_FRAME_W_INIT  = 60;
	public const int  XMAINCAPTION_HISCORE_FRAME_H_INIT  = 14;

	public const int  XMAINCAPTION_HELP_FRAME_X_INIT  = 75;
	public const int  XMAINCAPTION_HELP_FRAME_Y_INIT  = 121;
	public const int  XMAINCAPTION_HELP_FRAME_W_INIT  = 60;
	public const int  XMAINCAPTION_HELP_FRAME_H_INIT  = 14;

	public const int  XMAINCAPTION_REGISTER_FRAME_X_INIT  = 75;
	public const int  XMAINCAPTION_REGISTER_FRAME_Y_INIT  = 140;
	public const int  XMAINCAPTION_REGISTER_FRAME_W_INIT  = 60;
	public const int  XMAINCAPTION_REGISTER_FRAME_H_INIT  = 14;


	public const int  SELF_STATUS_INIT     =  10;
	public const int  LITERAL_SEQ_01    =  1    ;
	public const int  DIRECTIVE_INIT    =  10   ;
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


        public XMainCaption(int x,int y,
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


		// Runs before the directive blocks, so the article is not cleared on the call that handles
		// a directive; it is cleared on the next call, when directive is DIRECTIVE_NULL again.
		if (directive == DIRECTIVE_NULL){
		  	seq = ARTICLE_SEQ_NULL ;
		    	sound_seq =SOUND_SEQ_NULL ;
		} 


		if(directive == XMainCaption.DIRECTIVE_INIT){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =SELF_STATUS_INIT;
			seq = LITERAL_SEQ_01 ;
			sound_seq = SOUND_SEQ_NULL ;
			// Records article 1 as the last one, so a later DIRECTIVE_RECOVER_LAST_ARTICLE brings
			// back 1.
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if (directive == XMainCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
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

		// Directive and counter are written back last with the rest. A handled directive leaves
		// DIRECTIVE_NULL and DIRECTIVE_TIME_ZERO; an unhandled one keeps its value and the
		// incremented counter.
		this.self_status_set(status);
		this.article_seq_set(seq);
		this.sound_seq_set(sound_seq);
		this.directive_set(directive);
		this.directive_time_set(directive_time);
	}



  }
}
