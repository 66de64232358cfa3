 /*
  * Loads the four registration-menu caption strings from a resource set once, at construction, and
  * returns one by index.
  */
 namespace Pair_ELNERO
 {

     public class XRegMenuCaption_Article {

        public const   string  XREGMENUCAPTION_NU_KEYS   =  "XREGMENUCAPTION_NU";
        public const   string  XREGMENUCAPTION_01_KEYS   =  "XREGMENUCAPTION_01" ;
        public const   string  XREGMENUCAPTION_02_KEYS   =  "XREGMENUCAPTION_02" ;
        public const   string  XREGMENUCAPTION_03_KEYS   =  "XREGMENUCAPTION_03" ;

        public const int XREGMENUCAPTION_NU_SEQ = 0;
        public const int XREGMENUCAPTION_01_SEQ =  1 ;
        public const int XREGMENUCAPTION_02_SEQ =  2 ;
        public const int XREGMENUCAPTION_03_SEQ =  3 ;

        private const int  XREGMENUCAPTION_MIN = 0;
        private const int  XREGMENUCAPTION_MAX = 3;


        private  string[]  string_xregmenucaption;

        /// <summary>
        /// Each entry is the looked-up object cast to string. A missing key gives null, and a
        /// non-string resource makes the cast throw InvalidCastException.
        /// </summary>
        public XRegMenuCaption_Article(System.Resources.ResourceSet res_set){

		string_xregmenucaption   = new string[4];

		string_xregmenucaption[0]= (string)res_set.GetObject(XREGMENUCAPTION_NU_KEYS);
		string_xregmenucaption[1]= (string)res_set.GetObject(XREGMENUCAPTION_01_KEYS);
		string_xregmenucaption[2]= (string)res_set.GetObject(XREGMENUCAPTION_02_KEYS);
		string_xregmenucaption[3]= (string)res_set.GetObject(XREGMENUCAPTION_03_KEYS);


	}



	/// <summary>
	/// seq indexes the array directly, so only 0 to 3, the *_SEQ constants, are valid; other values
	/// throw IndexOutOfRangeException.
	/// </summary>
	public string article_xregmenucaption_get(int seq){
		return string_xregmenucaption[seq];
	}




     }

}
