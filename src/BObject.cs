/*
 * Holds the state of one drawn object: a frame rectangle, a status code, the current and previous
 * image sequence numbers, a sound sequence and a pending directive with its tick counter. All
 * members are plain field accessors and the constructor assigns nothing, so every field starts at
 * 0, which matches each *_NULL constant and DIRECTIVE_TIME_ZERO declared here.
 */
namespace Pair_ELNERO {
public class BObject {
        public const int   SELF_STATUS_NULL        =  0;
        public const int   IMAGE_SEQ_NULL          =  0;
	public const int   SOUND_SEQ_NULL          =  0;
        public const int   DIRECTIVE_NULL          =  0  ;
	public const int   DIRECTIVE_TIME_ZERO     =  0;
        public const int   DIRECTIVE_TIME_START    =  1;
        /// <summary>
        /// DIRECTIVE_TIME_NULL equals DIRECTIVE_TIME_ZERO, and DIRECTIVE_TIME_01 equals
        /// DIRECTIVE_TIME_START, so one switch cannot list both names of a pair as separate cases.
        /// </summary>
        public const int   DIRECTIVE_TIME_NULL     =  0;
        public const int   DIRECTIVE_TIME_01       =  1;
        public const int   DIRECTIVE_TIME_02       =  2;
        public const int   DIRECTIVE_TIME_03       =  3;
        public const int   DIRECTIVE_TIME_04       =  4;
        public const int   DIRECTIVE_TIME_20       =  20;
 
        private int frame_x  ; 
        private int frame_y  ; 
        private int frame_w  ; 
        private int frame_h  ; 

        private int self_status;
        private int image_seq ;
        private int last_image_seq ;

	private int sound_seq;
	private int directive;
	private int directive_time;

        public BObject(){


        }

        /// <summary>
        /// Replaces the directive and resets the counter to 0. image_seq and last_image_seq are
        /// left as they are, so a saved image sequence outlives the new directive.
        /// </summary>
        public void directive_receive(int d){
		directive_set(d);
		directive_time_set(0);
	}

	public void frame_x_set(int x){
		frame_x = x;
	}
	public void frame_y_set(int y){
		frame_y = y;
	}
	public void frame_xy_set(int x,int y){
		frame_x = x;
		frame_y = y;
	}
	public int frame_x_get(){
		return frame_x;
	}
	public int frame_y_get(){
		return frame_y;
	}
	public void frame_xy_get(ref int x,ref int y){
		x = frame_x;
		y = frame_y;
	}



	public void frame_w_set(int w){
		frame_w = w;
	}

	public void frame_h_set(int h){
		frame_h=h;
	}


	public void frame_wh_set(int w,int h){
		frame_w=w;
		frame_h=h;
	}

	public int frame_w_get(){
		return frame_w;
	}
	public int frame_h_get(){
		return frame_h;
	}
	public void frame_wh_get(ref int w,ref int h){
		w = frame_w;
		h = frame_h;
	}




	public void self_status_set(int st){
		self_status = st;
	}

	public int self_status_get(){
		return self_status;
	}

	public void image_seq_set(int seq){
		image_seq = seq;
	}

	public int image_seq_get(){
		return image_seq;
	}

	public void last_image_seq_set(int seq){
		last_image_seq = seq;
	}

	public int last_image_seq_get(){
		return last_image_seq;
	}

	 public void sound_seq_set(int seq){
		 sound_seq = seq;
	 }
		  
	 public int  sound_seq_get(){
		 return sound_seq;
	 }



	 public void directive_set(int dc){
		 directive = dc;
	 }

	 public int directive_get(){
		 return directive;
	 }

	 public void directive_time_set(int t){
		 directive_time = t;
	 }

	 public int directive_time_get(){
		 return directive_time;
	 }

  }




}
