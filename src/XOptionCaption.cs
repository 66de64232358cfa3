/*
 * Drives one options-screen caption. The five preset frames share x = 10 and a 60 by 14 size, with
 * y at 63, 86, 110, 133 and 156, so rows are 23 or 24 pixels apart. The constructor clears status,
 * article, sound and directive, and each directive_time_run call advances the directive counter
 * and applies DIRECTIVE_INIT or DIRECTIVE_RECOVER_LAST_ARTICLE when the counter matches.
 */
namespace Pair_ELNERO {
public class XOptionCaption:BLiteral { 

	public const int  XOPTIONCAPTION_MODE_FRAME_X_INIT  = 10;
	public const int  XOPTIONCAPTION_MODE_FRAME_Y_INIT  = 63;
	public const int  XOPTIONCAPTION_MODE_FRAME_W_INIT  = 60;
	public const int  XOPTIONCAPTION_MODE_FRAME_H_INIT  = 14;

	public const int  XOPTIONCAPTION_LEVEL_FRAME_X_INIT  = 10;
	public const int  XOPTIONCAPTION_LEVEL_FRAME_Y_INIT  = 86;
	public const int  XOPTIONCAPTION_LEVEL_FRAME_W_INIT  = 60;
	public const int  XOPTIONCAPTION_LEVEL_FRAME_H_INIT  = 14;

	public const int  XOPTIONCAPTION_LANG_FRAME_X_INIT  = 10;
	public const int  XOPTIONCAPTION_LANG_FRAME_Y_INIT  = 110;
	public const int  XOPTIONCAPTION_LANG_FRAME_W_INIT  = 60;
	public const int  XOPTIONCAPTION_LANG_FRAME_H_INIT  = 14;

	public const int  XOPTIONCAPTION_STYLE_FRAME_X_INIT  = 10;
	public const int  XOPTIONCAPTION_STYLE_FRAME_Y_INIT  = 133;
	public const int  XOPTIONCAPTION_STYLE_FRAME_W_INIT  = 60;
	public const int  XOPTIONCAPTION_STYLE_FRAME_H_INIT  = 14;

	public const int  XOPTIONCAPTION_SOUND_FRAME_X_INIT  = 10;
	public const int  XOPTIONCAPTION_SOUND_FRAME_Y_INIT  = 156;
	public const int  XOPTIONCAPTION_SOUND_FRAME_W_INIT  = 60;
	public const int  XOPTIONCAPTION_SOUND_FRAME_H_INIT  = 14;

	public const int  SELF_STATUS_INIT     =  10;
	public const int  LITERAL_SEQ_01    =  1    ;
	public const int  DIRECTIVE_INIT    =  10   ;
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


        public XOptionCaption(int x,int y,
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


		// The counter rises by one per call, so a directive whose counter has already passed
		// DIRECTIVE_TIME_START stays unhandled as the counter keeps rising.
		directive_time += 1 ;


		if (directive == DIRECTIVE_NULL){
		  	seq = ARTICLE_SEQ_NULL ;
		    	sound_seq =SOUND_SEQ_NULL ;
		} 


		// DIRECTIVE_INIT sets status to SELF_STATUS_INIT and the article to 1, saves that article
		// as the last one, and then clears the directive and counter.
		if(directive == XOptionCaption.DIRECTIVE_INIT){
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

		// Reloads the saved article and saves it again unchanged. Status is left as it is, sound
		// is cleared, and the directive returns to DIRECTIVE_NULL.
		if (directive == XOptionCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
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
