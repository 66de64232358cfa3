/*
 * Chooses which article a pop-up caption box shows. A caller stores titleinfo and mode and sends
 * one of the SHOW directives. The next matching directive_time_run call then sets status to
 * SELF_STATUS_SHOW and picks an article number from 1 to 10, saving it so
 * DIRECTIVE_RECOVER_LAST_ARTICLE can restore it later. The preset frames sit inside the border
 * rectangle in two columns, at x = 33 and x = 93.
 */
namespace Pair_ELNERO {
public class XPopupCaption:BLiteral { 

	/// <summary>
	/// The border box spans x 30 to 152 (30 + 122) and y 40 to 140 (40 + 100); the title frame at
	/// (57, 43) sits 3 pixels below its top edge.
	/// </summary>
	public const int  XBORDER_L             =    30;
	public const int  XBORDER_T             =    40;
	public const int  XBORDER_W             =    122;
	public const int  XBORDER_H             =    100;
	public const int  XBORDER_D             =    3;
	public const int  XBORDER_B             =    13;

	public const int  XTITLEINFO_FRAME_X_INIT  = 57;
	public const int  XTITLEINFO_FRAME_Y_INIT  = 43;
	public const int  XTITLEINFO_FRAME_W_INIT  = 100;
	public const int  XTITLEINFO_FRAME_H_INIT  = 100;
	public const int  TITLEINFO_NULL  =  0;
	public const int  TITLEINFO_SUCC  =  1;
	public const int  TITLEINFO_FAIL  =  2;


	/// <summary>
	/// Captions lie in rows at y = 56, 82 and 108, 26 pixels apart, with the left column at x = 33
	/// and the right at x = 93. The mode value at y = 69 sits halfway between the first two rows.
	/// </summary>
	public const int  XMODECAPTION_FRAME_X_INIT  = 33;
	public const int  XMODECAPTION_FRAME_Y_INIT  = 56;
	public const int  XMODECAPTION_FRAME_W_INIT  = 100;
	public const int  XMODECAPTION_FRAME_H_INIT  = 100;

	public const int  XMODE_FRAME_X_INIT  = 33;
	public const int  XMODE_FRAME_Y_INIT  = 69;
	public const int  XMODE_FRAME_W_INIT  = 100;
	public const int  XMODE_FRAME_H_INIT  = 100;

	/// <summary>
	/// These are private, so callers pass raw ints to mode_set. Only MODE_A is tested: MODE_N,
	/// MODE_B or any other value all pick article 4.
	/// </summary>
	private  const int    MODE_N     = 0;
	private  const int    MODE_A     = 1;
	private  const int    MODE_B     = 2;

	public const int  XLEVELCAPTION_FRAME_X_INIT  = 93;
	public const int  XLEVELCAPTION_FRAME_Y_INIT  = 56;
	public const int  XLEVELCAPTION_FRAME_W_INIT  = 100;
	public const int  XLEVELCAPTION_FRAME_H_INIT  = 100;

	public const int  XHITRATECAPTION_FRAME_X_INIT  = 33;
	public const int  XHITRATECAPTION_FRAME_Y_INIT  = 82;
	public const int  XHITRATECAPTION_FRAME_W_INIT  = 100;
	public const int  XHITRATECAPTION_FRAME_H_INIT  = 100;

	public const int  XCOMBOHITRATECAPTION_FRAME_X_INIT  = 93;
	public const int  XCOMBOHITRATECAPTION_FRAME_Y_INIT  = 82;
	public const int  XCOMBOHITRATECAPTION_FRAME_W_INIT  = 100;
	public const int  XCOMBOHITRATECAPTION_FRAME_H_INIT  = 100;

	public const int  XELAPSEDTIMECAPTION_FRAME_X_INIT  = 33;
	public const int  XELAPSEDTIMECAPTION_FRAME_Y_INIT  = 108;
	public const int  XELAPSEDTIMECAPTION_FRAME_W_INIT  = 100;
	public const int  XELAPSEDTIMECAPTION_FRAME_H_INIT  = 100;


	public const int  XEXTRABONUSCAPTION_FRAME_X_INIT  = 93;
	public const int  XEXTRABONUSCAPTION_FRAME_Y_INIT  = 108;
	public const int  XEXTRABONUSCAPTION_FRAME_W_INIT  = 100;
	public const int  XEXTRABONUSCAPTION_FRAME_H_INIT  = 100;



	public const int  SELF_STATUS_INIT     =  10;
	public const int  SELF_STATUS_SHOW     =  20;
	public const int  SELF_STATUS_HIDE     =  30;

	public const int  LITERAL_SEQ_01    =    1    ;
	public const int  LITERAL_SEQ_02    =    2    ;
	public const int  LITERAL_SEQ_03    =    3    ;
	public const int  LITERAL_SEQ_04    =    4    ;
	public const int  LITERAL_SEQ_05    =    5    ;
	public const int  LITERAL_SEQ_06    =    6    ;
	public const int  LITERAL_SEQ_07    =    7    ;
	public const int  LITERAL_SEQ_08    =    8    ;
	public const int  LITERAL_SEQ_09    =    9    ;
	public const int  LITERAL_SEQ_10    =    10    ;

	public const int  DIRECTIVE_INIT    =  10   ;
	public const int  DIRECTIVE_SHOW_TITLEINFO    =  20   ;
	public const int  DIRECTIVE_SHOW_MODE         =  21  ;       
	public const int  DIRECTIVE_SHOW_MODECAPTION  =  22  ;       
	public const int  DIRECTIVE_SHOW_LEVELCAPTION =  23  ;       
	public const int  DIRECTIVE_SHOW_ELASPETIMECAPTION =  24  ;       
	public const int  DIRECTIVE_SHOW_HITRATECAPTION =  25  ;         
	public const int  DIRECTIVE_SHOW_COMBOHITRATECAPTION =  26  ;       
	public const int  DIRECTIVE_SHOW_EXTRABONUSCAPTION = 27  ;       
	public const int  DIRECTIVE_HIDE    =  30   ;
	public const int  DIRECTIVE_RECOVER_LAST_ARTICLE = 99  ;


	/// <summary>
	/// Neither field is set by the constructor, so both start at 0, TITLEINFO_NULL and MODE_N,
	/// until titleinfo_set and mode_set are called.
	/// </summary>
	private int titleinfo;
	private int  mode ;



        public XPopupCaption(int x,int y,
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


		// The counter is advanced before any test. Each handled directive below resets the counter
		// to DIRECTIVE_TIME_ZERO and the directive to DIRECTIVE_NULL.
		directive_time += 1 ;


		// Clears article and sound whenever no directive is pending, so a shown article lasts
		// until the call after the one that chose it.
		if (directive == DIRECTIVE_NULL){
		  	seq = ARTICLE_SEQ_NULL ;
		    	sound_seq =SOUND_SEQ_NULL ;
		} 


		if(directive == XPopupCaption.DIRECTIVE_INIT){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			// DIRECTIVE_INIT uses article 1, the same number a successful title shows, but sets
			// status to SELF_STATUS_INIT instead of SELF_STATUS_SHOW.
			status =XPopupCaption.SELF_STATUS_INIT;
			seq = XPopupCaption.LITERAL_SEQ_01;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if(directive == XPopupCaption.DIRECTIVE_SHOW_TITLEINFO){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			// Only TITLEINFO_SUCC gives article 1; TITLEINFO_FAIL, TITLEINFO_NULL and any other
			// value give article 2.
			if (this.titleinfo_get() == XPopupCaption.TITLEINFO_SUCC){
			   seq = XPopupCaption.LITERAL_SEQ_01;
			}else{
			   seq = XPopupCaption.LITERAL_SEQ_02;
			}
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}


		if(directive == XPopupCaption.DIRECTIVE_SHOW_MODE ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			if (this.mode_get() == XPopupCaption.MODE_A){
			   seq = XPopupCaption.LITERAL_SEQ_03;
			} else {
			   seq = XPopupCaption.LITERAL_SEQ_04;
			}
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}


		// Directives 22 to 27 each map to one fixed article: 22 gives 5, 23 gives 6, 24 gives 7,
		// 25 gives 8, 26 gives 9 and 27 gives 10.
		if(directive == XPopupCaption.DIRECTIVE_SHOW_MODECAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_05;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if(directive == XPopupCaption.DIRECTIVE_SHOW_LEVELCAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_06;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}



		if(directive == XPopupCaption.DIRECTIVE_SHOW_ELASPETIMECAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_07;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if(directive == XPopupCaption.DIRECTIVE_SHOW_HITRATECAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_08;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}

		if(directive == XPopupCaption.DIRECTIVE_SHOW_COMBOHITRATECAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_09;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}


		if(directive == XPopupCaption.DIRECTIVE_SHOW_EXTRABONUSCAPTION ){
		  switch (directive_time){
		    case DIRECTIVE_TIME_ZERO:
		    case DIRECTIVE_TIME_START:
			status =XPopupCaption.SELF_STATUS_SHOW;
			    seq = XPopupCaption.LITERAL_SEQ_10;
			sound_seq = SOUND_SEQ_NULL ;
			this.last_article_seq_set(seq);
			directive = DIRECTIVE_NULL;
			directive_time = DIRECTIVE_TIME_ZERO;
			break;
		  }
		}





		// Restores the saved article without touching status, so a status set by an earlier SHOW
		// directive stays SELF_STATUS_SHOW.
		if (directive == XPopupCaption.DIRECTIVE_RECOVER_LAST_ARTICLE){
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

		// Written back in one place, so every block above edits only locals. An unmatched
		// directive keeps its value and the incremented counter.
		this.self_status_set(status);
		this.article_seq_set(seq);
		this.sound_seq_set(sound_seq);
		this.directive_set(directive);
		this.directive_time_set(directive_time);
	}



	  /// <summary>
	  /// Read only inside the DIRECTIVE_SHOW_TITLEINFO block when that directive fires. titleinfo
	  /// must therefore be set before that call, not just before the directive is sent.
	  /// </summary>
	  public int  titleinfo_get(){
	     return this.titleinfo;
	  }

	  public void titleinfo_set(int title){
	     this.titleinfo = title;
	  }

          public int   mode_get(){
		return this.mode;
	  }

	  /// <summary>
	  /// Any int is stored; the mode value is compared only with MODE_A.
	  /// </summary>
	  public void  mode_set(int  mode){
		 this.mode = mode ;
	 }

  }
}
