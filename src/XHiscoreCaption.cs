/*
 * Drives one line of the high-score captions. The six preset frames share x = 10 and a 60 by 60
 * size, and each steps 15 pixels down, from y = 85 for L1 to y = 160 for L6. The constructor
 * places the frame and clears status, article, sound and directive. A caller then sets a
 * directive, and each directive_time_run call advances the directive counter and, when it matches,
 * applies that directive to the status and article sequence.
 */
namespace Pair_ELNERO {
public class XHiscoreCaption:BLiteral { 

	public const int  XHISCORECAPTION_L1_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L1_FRAME_Y_INIT  = 85;
	public const int  XHISCORECAPTION_L1_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L1_FRAME_H_INIT  = 60;

	public const int  XHISCORECAPTION_L2_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L2_FRAME_Y_INIT  = 100;
	public const int  XHISCORECAPTION_L2_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L2_FRAME_H_INIT  = 60;

	public const int  XHISCORECAPTION_L3_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L3_FRAME_Y_INIT  = 115;
	public const int  XHISCORECAPTION_L3_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L3_FRAME_H_INIT  = 60;

	public const int  XHISCORECAPTION_L4_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L4_FRAME_Y_INIT  = 130;
	public const int  XHISCORECAPTION_L4_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L4_FRAME_H_INIT  = 60;

	public const int  XHISCORECAPTION_L5_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L5_FRAME_Y_INIT  = 145;
	public const int  XHISCORECAPTION_L5_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L5_FRAME_H_INIT  = 60;

	public const int  XHISCORECAPTION_L6_FRAME_X_INIT  = 10;
	public const int  XHISCORECAPTION_L6_FRAME_Y_INIT  = 160;
	public const int  XHISCORECAPTION_L6_FRAME_W_INIT  = 60;
	public const int  XHISCORECAPTION_L6_FRAME_H_INIT  = 60;



	public const int  SELF_STATUS_INIT     =  10;
	public const int  LITERAL_SEQ_01    =  1    ;
	public const int  DIRECTIVE_INIT    =  10   ;
	/// <summary>
	/// directive_time_run acts only on DIRECTIVE_NULL, DIRECTIVE_INIT and this value; any other
	/// directive just keeps the counter climbing.
	/// </summary>
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


        public XHiscoreCaption(int x,int y,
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
		
		// All five values are copied to locals and written back together at the end, so each check
		// below sees the changes made by earlier blocks in the same call.
		int status = this.self_status_get();
		int seq   = this.article_seq_get();
		int sound_seq= this.sound_seq_get();
		int directive = this.directive_get();
		int directive_time = this.directive_time_get();


		// Incremented before the checks, so the cases test the counter as it stands after this
		// tick.
		directive_time += 1 ;


		// With no directive, article and sound are cleared on every call. Each handled directive
		// is reset to DIRECTIVE_NULL below, so an article chosen in one call is cleared again in
		// the next unless a new directive arrives.
		if (directive == DIRECTIVE_NULL){
		  	seq = ARTICLE_SEQ_NULL ;
		    	sound_seq =SOUND_SEQ_NULL ;
		} 


		// Fires only when the incremented counter equals DIRECTIVE_TIME_ZERO or
		// DIRECTIVE_TIME_START; otherwise the directive stays pending and is checked again on
		// later calls.
		if(directive == XHiscoreCaption.DIRECTIVE_INIT){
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

		if (directive == XHiscoreCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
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
