using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Pair_ELNERO
{
	/// <summary>
	/// Loads the aim images once from the resource set. Index 0 holds the NU entry, and 1 to 3
	/// follow the key suffixes.
	/// </summary>
	public class XAim_Image
	{
		// actions constance

		private const string XAIM_ACT_NU_KEYS = "XAIM_ACT_NU";
		private const string XAIM_ACT_01_KEYS = "XAIM_ACT_01";
		private const string XAIM_ACT_02_KEYS = "XAIM_ACT_02";
		private const string XAIM_ACT_03_KEYS = "XAIM_ACT_03";

		//parse out all the pictures
		private System.Drawing.Image[] image_xaim;
		//define boundary of list

		private const int XAIM_MIN = 0;
		private const int XAIM_MAX = 3;


		//////////////// actions functions

		public XAim_Image(ResourceSet res_set)
		{
			
			// Size is XAIM_MAX+1, so every index from 0 to XAIM_MAX is valid.
			image_xaim = new System.Drawing.Image[XAIM_MAX+1]; 
			//init from res and sub , absolute var ,so no property need
			image_xaim[XAIM_MIN]  = (System.Drawing.Image) res_set.GetObject(XAIM_ACT_NU_KEYS);
			image_xaim[1]  = (System.Drawing.Image) res_set.GetObject(XAIM_ACT_01_KEYS);
			image_xaim[2]  = (System.Drawing.Image) res_set.GetObject(XAIM_ACT_02_KEYS);
			image_xaim[3]  = (System.Drawing.Image) res_set.GetObject(XAIM_ACT_03_KEYS);
		}

		public System.Drawing.Image image_xaim_get(int seq)
		{
			// A seq outside 0..3 throws IndexOutOfRangeException. Nothing clamps it.
			return image_xaim[seq];
		}
	
	} // XAim_Image

	/// <summary>
	/// Bonus tip images. Indexes 1 to 3 hold tips 19, 20 and 21, so the index is not the key
	/// number.
	/// </summary>
	public class XBonusTip_Image
	{
		// actions constance

		private const string XBONUSTIP_NU_KEYS = "XBONUSTIP_NU";
		private const string XBONUSTIP_19_KEYS = "XBONUSTIP_19";
		private const string XBONUSTIP_20_KEYS = "XBONUSTIP_20";
		private const string XBONUSTIP_21_KEYS = "XBONUSTIP_21";

		//parse out all the pictures
		private System.Drawing.Image[] image_xbonustip;
		//define boundary of list

		private const int XBONUS_TIP_MIN = 0;
		private const int XBONUS_TIP_MAX = 2;


		//////////////// actions functions

		public XBonusTip_Image(ResourceSet res_set)
		{
			
			// Four slots: the NU image at 0 plus tips 19, 20 and 21, so the valid indexes are 0 to
			// 3.
			image_xbonustip = new System.Drawing.Image[4]; 
			//init from res and sub , absolute var ,so no property need
			image_xbonustip[XBONUS_TIP_MIN]  = (System.Drawing.Image) res_set.GetObject(XBONUSTIP_NU_KEYS);
			image_xbonustip[1]  = (System.Drawing.Image) res_set.GetObject(XBONUSTIP_19_KEYS);
			image_xbonustip[2]  = (System.Drawing.Image) res_set.GetObject(XBONUSTIP_20_KEYS);
			image_xbonustip[3]  = (System.Drawing.Image) res_set.GetObject(XBONUSTIP_21_KEYS);
		}

		public System.Drawing.Image image_xbonustip_get(int seq)
		{
			// A seq outside 0..3 throws IndexOutOfRangeException.
			return image_xbonustip[seq];
		}
	
	} // XBonusTip_Image

	/// <summary>
	/// Two clock images: NU at 0 and 01 at 1.
	/// </summary>
	public class XClock_Image
	{
		// actions constance

		private const string XCLOCK_NU_KEYS = "XCLOCK_NU";
		private const string XCLOCK_01_KEYS = "XCLOCK_01";

		//parse out all the pictures
		private System.Drawing.Image[] image_xclock;
		//define boundary of list

		private const int XCLOCK_MIN = 0;
		private const int XCLOCK_MAX = 1;


		//////////////// actions functions

		public XClock_Image(ResourceSet res_set)
		{
			
			image_xclock = new System.Drawing.Image[XCLOCK_MAX+1]; 
			//init from res and sub , absolute var ,so no property need
			image_xclock[XCLOCK_MIN]  = (System.Drawing.Image) res_set.GetObject(XCLOCK_NU_KEYS);
			image_xclock[1]  = (System.Drawing.Image) res_set.GetObject(XCLOCK_01_KEYS);
		}

		public System.Drawing.Image image_xclock_get(int seq)
		{
			// Only seq 0 and 1 are valid.
			return image_xclock[seq];
		}
	
	} // XClock_Image

	/// <summary>
	/// Three level images, with NU at 0 and 01 and 02 at their own numbers.
	/// </summary>
	public class XLevel_Image
	{
		// actions constance

		private const string XLEVEL_NU_KEYS = "XLEVEL_NU";
		private const string XLEVEL_01_KEYS = "XLEVEL_01";
		private const string XLEVEL_02_KEYS = "XLEVEL_02";

		//parse out all the pictures
		private System.Drawing.Image[] image_xlevel;
		//define boundary of list

		private const int XLEVEL_MIN = 0;
		private const int XLEVEL_MAX = 2;


		//////////////// actions functions

		public XLevel_Image(ResourceSet res_set)
		{
			
			image_xlevel = new System.Drawing.Image[XLEVEL_MAX+1]; 
			//init from res and sub , absolute var ,so no property need
			image_xlevel[XLEVEL_MIN]  = (System.Drawing.Image) res_set.GetObject(XLEVEL_NU_KEYS);
			image_xlevel[1]  = (System.Drawing.Image) res_set.GetObject(XLEVEL_01_KEYS);
			image_xlevel[2]  = (System.Drawing.Image) res_set.GetObject(XLEVEL_02_KEYS);
		}

		public System.Drawing.Image image_xlevel_get(int seq)
		{
			return image_xlevel[seq];
		}
	
	} // XLevel_Image

	/// <summary>
	/// Three main body images, with NU at 0 and 01 and 02 at their own numbers.
	/// </summary>
	public class XMainBody_Image
	{
		// actions constance

		private const string XMAIN_BODY_NU_KEYS = "XMAIN_BODY_NU";
		private const string XMAIN_BODY_01_KEYS = "XMAIN_BODY_01";
		private const string XMAIN_BODY_02_KEYS = "XMAIN_BODY_02";

		//parse out all the pictures
		private System.Drawing.Image[] image_xmainbody;
		//define boundary of list

		private const int XMAIN_BODY_MIN = 0;
		private const int XMAIN_BODY_MAX = 2;


		//////////////// actions functions

		public XMainBody_Image(ResourceSet res_set)
		{
			
			image_xmainbody = new System.Drawing.Image[XMAIN_BODY_MAX+1]; 
			//init from res and sub , absolute var ,so no property need
			image_xmainbody[XMAIN_BODY_MIN]  = (System.Drawing.Image) res_set.GetObject(XMAIN_BODY_NU_KEYS);
			image_xmainbody[1]  = (System.Drawing.Image) res_set.GetObject(XMAIN_BODY_01_KEYS);
			image_xmainbody[2]  = (System.Drawing.Image) res_set.GetObject(XMAIN_BODY_02_KEYS);
		}

		public System.Drawing.Image image_xmainbody_get(int seq)
		{
			return image_xmainbody[seq];
		}
	
	} // XMainBody_Image

	/// <summary>
	/// Six pad images, with NU at 0 and 01 to 05 at their own numbers.
	/// </summary>
	public class XPad_Image
	{
		// actions constance

		private const string XPAD_ACT_NU_KEYS = "XPAD_ACT_NU";
		private const string XPAD_ACT_01_KEYS = "XPAD_ACT_01";
		private const string XPAD_ACT_02_KEYS = "XPAD_ACT_02";
		private const string XPAD_ACT_03_KEYS = "XPAD_ACT_03";
		private const string XPAD_ACT_04_KEYS = "XPAD_ACT_04";
		private const string XPAD_ACT_05_KEYS = "XPAD_ACT_05";

		//parse out all the pictures
		private System.Drawing.Image[] image_xpad;
		//define boundary of list

		private const int XPad_MIN = 0;
		private const int XPad_MAX = 5;


		//////////////// actions functions

		public XPad_Image(ResourceSet res_set)
		{
			
			// Size is XPad_MAX+1, so the valid indexes are 0 to 5.
			image_xpad = new System.Drawing.Image[XPad_MAX+1]; 
			//init from res and sub , absolute var ,so no property need
			image_xpad[XPad_MIN]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_NU_KEYS);
			image_xpad[1]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_01_KEYS);
			image_xpad[2]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_02_KEYS);
			image_xpad[3]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_03_KEYS);
			image_xpad[4]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_04_KEYS);
			image_xpad[5]  = (System.Drawing.Image) res_set.GetObject(XPAD_ACT_05_KEYS);
		}

		public System.Drawing.Image image_xpad_get(int seq)
		{
			// A seq outside 0..5 throws IndexOutOfRangeException.
			return image_xpad[seq];
		}
	
	} // XPad_Image

}
