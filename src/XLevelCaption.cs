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
		  self_status_set(0);
		  article_seq_set(0);
		  sound_seq_set(0)  ;
		  directive_set(0)  ;
		  directive_time_set(0);
	}






	/// <summary>
	/// One tick: copy state into locals, advance the counter, apply the directive, then write
	/// everything back. Directives act only when the counter is 0 or 1 after the increment; one set
	/// with a later time never fires.
	/// </summary>
	public void directive_time_run(){
		
		int status = this.self_status_get();
		int seq   = this.article_seq_get();
		int sound_seq= this.sound_seq_get();
		int directive = this.directive_get();
		int directive_time = this.directive_time_get();


		directive_time += 1 ;


		// With no directive the caption is cleared every tick, so a caption set by a directive
		// stays for only one tick unless a directive is sent again.
		if (directive == 0){
		  	seq = 0 ;
		    	sound_seq =0 ;
		} 


		if(directive == XLevelCaption.DIRECTIVE_INIT){
		  switch (directive_time){
		    case 0:
		    case 1:
			status =10;
			seq = 1 ;
			sound_seq = 0 ;
			// Saved so DIRECTIVE_RECOVER_LAST_ARTICLE can bring this caption back after a clearing
			// tick.
			this.last_article_seq_set(seq);
			directive = 0;
			directive_time = 0;
			break;
		  }
		}

		// Restores the saved caption without touching status.
		if (directive == XLevelCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
		  switch (directive_time){
		    case 0:
		    case 1:
			seq = this.last_article_seq_get();
			sound_seq = 0 ;
			this.last_article_seq_set(seq);
			directive = 0;
			directive_time = 0;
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
