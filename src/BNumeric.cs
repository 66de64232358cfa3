/*
 * Holds the state of one displayed number: a frame rectangle, a status code, a long value with a
 * current and a previous unit string, a color, a sound sequence and a pending directive with its
 * tick counter. Every member is a plain get or set of its own field, and nothing here reacts to
 * the values, so any behaviour comes from the callers that read them.
 */
namespace Pair_ELNERO {
public class BNumeric {

        public const  int   SELF_STATUS_NULL   =  0;
        /// <summary>
        /// NUM_NULL differs from NUM_ZERO, so an unset value and a real zero can be told apart. A
        /// new instance still starts with num at 0, not NUM_NULL, because the constructor assigns
        /// nothing.
        /// </summary>
        public const  long  NUM_NULL           =  -999999999;
	public const  long  NUM_ZERO           =  0L;
	/// <summary>
	/// NUM_UNIT_NULL is the text "null", not a null reference; num_unit and last_num_unit hold real
	/// nulls until they are set.
	/// </summary>
	public const  string NUM_UNIT_NULL     =  "null";
	public const  string NUM_UNIT_EMPTY    =  "";
	public const  long  COLOR_NULL         =  0L  ;
	public const  int   SOUND_SEQ_NULL     =  0;
        public const  int   DIRECTIVE_NULL     =  0  ;
	public const  int   DIRECTIVE_TIME_ZERO   =  0;
	public const  int   DIRECTIVE_TIME_START   =  1;
 
        private int frame_x  ; 
        private int frame_y  ; 
        private int frame_w  ; 
        private int frame_h  ; 

	private int self_status; 
	private long  num;
	private string  num_unit;
	private string  last_num_unit;
	private long  color;
	private int sound_seq;
	private int directive;
	private int directive_time;


        public BNumeric(){

        }


        /// <summary>
        /// Stores the directive and restarts its counter at 0, the value of DIRECTIVE_TIME_ZERO. A
        /// counter that is incremented before it is tested therefore reads 1, DIRECTIVE_TIME_START,
        /// on the first tick.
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
	/// <summary>
	/// Writes both coordinates back through ref, so the caller's variables must already be assigned
	/// before the call, as C# requires for ref arguments.
	/// </summary>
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

	public long num_get(){
		return num;
	}

	public void num_set(long n){
		num = n;
	}

	public string num_unit_get(){
		return num_unit;
	}

	public void num_unit_set(string s){
		num_unit = s;
	}

	public void last_num_unit_set(string s){
	  last_num_unit = s;
        }

        public string last_num_unit_get(){
	  return last_num_unit;
        }


	public long color_get(){
		return color;
	}

	public void color_set(long c){
		color = c;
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
