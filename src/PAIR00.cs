/*
 * Runs a 42-tile pair-matching game inside a Windows Forms window, drawing each frame off-screen
 * and then copying it to the form. A 1 ms timer drives every frame: keyboard input and game rules
 * first send directives to the pad, unit, aim, timer-band, popup and caption objects, then each
 * object advances its own animation and the form draws whatever image, text or sound each one
 * reports. GameMaster holds the level, play mode, score and game status across rounds. The right
 * menu item pauses, resumes or starts the next round, and the form rebuilds all game objects each
 * time. When a round ends, the best score for each mode and level is written to GameRegistry.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace Pair_ELNERO
{
	/// <summary>
	/// Summary description for PAIR00.
	/// </summary>
	public class PAIR00 : System.Windows.Forms.Form
	{
		#region PAIR00 ( create )
		/// <summary>
		/// The owning form is hidden while this form is loaded and shown again when it closes. The
		/// two resource sets supply every image and every caption string.
		/// </summary>
		public PAIR00(Form inParentForm,ImgResouce imgr,ArtResouce artr)
		{

			// Runs before InitializeComponent, so the off-screen buffer is sized from the form's
			// default client area rather than any size set later.
			utility_init();
			registery_init();

			// Both resource sets must be stored before control_init and game_unit_init, because
			// both read artresouce.res_set or imgresouce.res_set.
			imgresouce = imgr;
			artresouce = artr;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// control_init must follow InitializeComponent because it sets the text of mnuL and
			// mnuR and the timer settings, and those objects exist only after InitializeComponent
			// has run.
			parentForm = inParentForm;

			control_init();

			game_master_init();
			game_unit_init();

		}
		#endregion

		#region Utility ( declare )
		///////////////////////////////////////////////////////////
		/// Graphic Handle
		///////////////////////////////////////////////////////////
		System.Drawing.Graphics ugxon;
		/// <summary>
		/// Off-screen surface. Every object is drawn here each tick, and the finished bitmap is
		/// copied to ugxon once, at the end of game_unit_perform_numberic_num.
		/// </summary>
		UGraphic ugxoff;

		///////////////////////////////////////////////////////////
		/// Sound Handle
		///////////////////////////////////////////////////////////
		USound usound_xpad_open;
		/// <summary>
		/// Each sound below is loaded from an embedded wave resource in utility_init and played by
		/// game_unit_perform_object_sound when a pad or the popup reports the matching sound
		/// sequence.
		/// </summary>
		USound usound_xpad_close;
		USound usound_xpad_dispose;
		USound usound_xpad_bonus;
		USound usound_xpopup_win;
		USound usound_xpopup_los;

		///////////////////////////////////////////////////////////
		/// Registry Handle
		///////////////////////////////////////////////////////////
		SysRegistry sysregistry;
		/// <summary>
		/// gameregistry supplies the sound option read every tick and the twelve high-score strings
		/// that gameregistery_set updates.
		/// </summary>
		ResRegistry resregistry;
		GameRegistry gameregistry;

		///////////////////////////////////////////////////////////
		/// Resource Handle
		///////////////////////////////////////////////////////////
		ImgResouce imgresouce;
		ArtResouce artresouce;
		#endregion
		#region Utility ( method )
		/// <summary>
		/// Creates the drawing surfaces and loads the six sounds. It is called only from the
		/// constructor, so the buffer keeps its first size.
		/// </summary>
		private void utility_init()
		{
			///////////////////////////////////////////////////////////
			/// Graphic init
			///////////////////////////////////////////////////////////
			ugxoff = new UGraphic(this.ClientRectangle.Width,this.ClientRectangle.Height);
			// On-screen graphics for the form. It is kept for the form's lifetime and disposed in
			// Dispose.
			ugxon = this.CreateGraphics();

			///////////////////////////////////////////////////////////
			/// Sound init
			///////////////////////////////////////////////////////////
			Assembly myassembly = Assembly.GetExecutingAssembly();

			// The manifest names must match the embedded resource names exactly.
			// GetManifestResourceStream returns null when a name is not found.
			usound_xpad_open = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPAD_OPEN.wav"));
			usound_xpad_close = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPAD_CLOSE.wav"));
			usound_xpad_dispose = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPAD_DISPOSE.wav"));
			usound_xpad_bonus = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPAD_BONUS.wav"));
			usound_xpopup_win = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPOPUP_WIN.wav"));
			usound_xpopup_los = new USound(myassembly.GetManifestResourceStream("Pair_ELNERO.XPOPUP_LOS.wav"));

		}
		private void registery_init()
		{
			sysregistry = new SysRegistry();
			resregistry = new ResRegistry();
			gameregistry = new GameRegistry();
		}
		/// <summary>
		/// Stores the round's final score (xscore.num_up_get) as the new high score for the current
		/// mode and level when it beats the stored one. Stored values are decimal strings, so a
		/// value that is not a number makes Convert.ToInt64 throw FormatException.
		/// </summary>
		private void gameregistery_set()
		{
			// PLAYMODE_A and PLAYMODE_B each keep six slots, one per level 1 to 6. A level outside
			// 1 to 6 matches no case, so nothing is replaced.
			if(gamemaster.playmode_get() == GameMaster.PLAYMODE_A)
			{
				switch(gamemaster.level_get())
				{
					case 1:
						// Only a strictly greater score replaces the record. Example: a stored
						// "1200" and a score of 1200 leave the record unchanged, while 1300
						// replaces it with "1300".
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s1)){gameregistry.hiscore_arcade_s1 = xscore.num_up_get().ToString();}
						break;
					case 2:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s2)){gameregistry.hiscore_arcade_s2 = xscore.num_up_get().ToString();}
						break;
					case 3:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s3)){gameregistry.hiscore_arcade_s3 = xscore.num_up_get().ToString();}
						break;
					case 4:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s4)){gameregistry.hiscore_arcade_s4 = xscore.num_up_get().ToString();}
						break;
					case 5:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s5)){gameregistry.hiscore_arcade_s5 = xscore.num_up_get().ToString();}
						break;
					case 6:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_arcade_s6)){gameregistry.hiscore_arcade_s6 = xscore.num_up_get().ToString();}
						break;
				}
			}

			if(gamemaster.playmode_get() == GameMaster.PLAYMODE_B)
			{
				switch(gamemaster.level_get())
				{
					case 1:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s1)){gameregistry.hiscore_free_s1 = xscore.num_up_get().ToString();}
						break;
					case 2:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s2)){gameregistry.hiscore_free_s2 = xscore.num_up_get().ToString();}
						break;
					case 3:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s3)){gameregistry.hiscore_free_s3 = xscore.num_up_get().ToString();}
						break;
					case 4:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s4)){gameregistry.hiscore_free_s4 = xscore.num_up_get().ToString();}
						break;
					case 5:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s5)){gameregistry.hiscore_free_s5 = xscore.num_up_get().ToString();}
						break;
					case 6:
						if(xscore.num_up_get() > System.Convert.ToInt64(gameregistry.hiscore_free_s6)){gameregistry.hiscore_free_s6 = xscore.num_up_get().ToString();}
						break;
				}
			}
			// Commits on every call, even when no slot changed.
			gameregistry.gameregistery_hiscore_commit();

		}
		#endregion

		#region Windows Form Designer ( setup )
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuL = new System.Windows.Forms.MenuItem();
			this.mnuR = new System.Windows.Forms.MenuItem();
			this.timer_ani = new System.Windows.Forms.Timer();
			this.mainMenu1.MenuItems.Add(this.mnuL);
			this.mainMenu1.MenuItems.Add(this.mnuR);
			this.mnuL.Text = "L";
			this.mnuL.Click += new System.EventHandler(this.mnuL_Click);
			this.mnuR.Text = "R";
			this.mnuR.Click += new System.EventHandler(this.mnuR_Click);
			this.timer_ani.Tick += new System.EventHandler(this.timer_ani_Tick);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "PAIR00";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAIR00_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PAIR00_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PAIR00_KeyPress);
			this.Load += new System.EventHandler(this.PAIR00_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PAIR00_KeyUp);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// ugxoff is a UGraphic released through its own dispose method. The sound objects are
			// not released here.
			if (disposing)
			{
				ugxon.Dispose();
				ugxoff.dispose();
				timer_ani.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Visual Unit ( declare )

		/// <summary>
		/// The hidden menu form. It is restored in PAIR00_Closing.
		/// </summary>
		private System.Windows.Forms.Form parentForm;

		///////////////////////////////////////////////////////////
		/// window.control
		///////////////////////////////////////////////////////////
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuL;
		private System.Windows.Forms.MenuItem mnuR;
		/// <summary>
		/// Drives the whole game loop. Each Tick runs game_unit_directived and then
		/// game_unit_perform. Disabling it also stops all redrawing.
		/// </summary>
		private System.Windows.Forms.Timer timer_ani;
		/// <summary>
		/// Holds the most recent KeyDown only. It is consumed and set back to null on the next
		/// tick, so when several keys arrive between ticks, only the last one acts.
		/// </summary>
		private System.Windows.Forms.KeyEventArgs keyboard;

		///////////////////////////////////////////////////////////
		/// game.caption
		///////////////////////////////////////////////////////////
		XGameMenuCaption_Article xgamemenucaption_article;

		///////////////////////////////////////////////////////////
		/// game.master
		///////////////////////////////////////////////////////////
		GameMaster gamemaster;

		///////////////////////////////////////////////////////////
		/// game.object
		///////////////////////////////////////////////////////////
		XMainBody xmainbody;
		XMainBody_Image xmainbody_image;
		XClock xclock;
		XClock_Image xclock_image;
		XTimeBand xtimeband_back;
		XTimeBand xtimeband_front;
		XTimeBand_Image xtimeband_image;
		/// <summary>
		/// 42 board slots in row-major order, 7 per row. xpad[i] and xunit[i] are the same cell, so
		/// both arrays share one index and that index is what xaim.aim_at_xpad_get returns.
		/// </summary>
		XPad[] xpad;
		XPad_Image xpad_image;
		XPad_Sound xpad_sound;
		/// <summary>
		/// Each unit carries an image allocation (image_alloc_get). Two units with equal
		/// allocations form a pair, and three values mark bonus pairs.
		/// </summary>
		XUnit[] xunit;
		XUnit_Image xunit_image;
		XUnit_Sound xunit_sound;
		XAim xaim;
		XAim_Image xaim_image;
		/// <summary>
		/// Six level markers. The back row is always initialised, and the front row is made visible
		/// up to the current level.
		/// </summary>
		XLevel[] xlevel_back;
		XLevel[] xlevel_front;
		XLevel_Image xlevel_image;
		/// <summary>
		/// Bonus indicators: m is shown for a multiplier bonus and s for a bonus that raises the
		/// open limit. xbonustip_t shares the same frame size.
		/// </summary>
		XBonusTip xbonustip_m;
		XBonusTip xbonustip_s;
		XBonusTip xbonustip_t;
		XBonusTip_Image xbonustip_image;
		XPopup xpopup;
		XPopup_Image xpopup_image;

		///////////////////////////////////////////////////////////
		/// game.literal
		///////////////////////////////////////////////////////////
		XLevelCaption xlevelcaption;
		XLevelCaption_Article xlevelcaption_article;
		XScoreCaption xscorecaption;
		XScoreCaption_Article xscorecaption_article;
		XPopupCaption xpopupcaption_titleinfo;
		XPopupCaption xpopupcaption_mode;
		XPopupCaption xpopupcaption_modecaption;
		XPopupCaption xpopupcaption_levelcaption;
		XPopupCaption xpopupcaption_elapsedtimecaption;
		XPopupCaption xpopupcaption_hitratecaption;
		XPopupCaption xpopupcaption_combohitratecaption;
		XPopupCaption xpopupcaption_extrabonuscaption;
		XPopupCaption_Article xpopupcaption_article;

		///////////////////////////////////////////////////////////
		/// game.numeric
		///////////////////////////////////////////////////////////
		XAimTip xaimtip;
		/// <summary>
		/// Tracks two values. num_up is the target score that rules write into, and num is the
		/// displayed value that catches up while the status is UPPS.
		/// </summary>
		XScore xscore;
		XPopupNum xpopupnum_levelnum;
		XPopupNum xpopupnum_elapsedtimenum;
		XPopupNum xpopupnum_hitratenum;
		XPopupNum xpopupnum_combohitratenum;
		XPopupNum xpopupnum_extrabonusnum;

		#endregion
		#region Visual Unit ( method )
		/// <summary>
		/// Resets the menu captions and stops the timer. It runs at construction and again before
		/// each restart in mnuR_Click, so the right menu item always returns to caption 2 for a
		/// fresh round.
		/// </summary>
		private void control_init()
		{

			control_init_literal_article();
			this.Text = "" ;
			// Menu captions come by index from the article set. The code uses 1 and 2 here, 3 for
			// paused, 0 for round over, and 4 and 5 for the end-of-round choices.
			mnuL.Text = xgamemenucaption_article.article_xgamemenucaption_get(1);
			mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(2);
			mnuR.Enabled = true;

			timer_ani.Enabled = false;
			// A 1 ms interval asks for ticks as fast as the message loop can deliver them. Timing
			// that must be exact is left to each object's own counters.
			timer_ani.Interval = 1;
			keyboard = null;
		}
		private void control_init_literal_article()
		{
			xgamemenucaption_article = new XGameMenuCaption_Article(artresouce.res_set);
		}

		/// <summary>
		/// Starts the game loop. Used on Load and after each restart.
		/// </summary>
		public void control_start()
		{
			timer_ani.Enabled = true;
			timer_ani.Interval = 1;
		}
		/// <summary>
		/// Stops the game loop. Called when the form closes.
		/// </summary>
		public void control_end()
		{
			timer_ani.Enabled = false;
			timer_ani.Interval = 1;
		}


		/// <summary>
		/// Only the constructor creates a GameMaster, so the level, mode and score survive every
		/// restart done through game_unit_init.
		/// </summary>
		private void game_master_init()
		{
			gamemaster = new GameMaster();
		}
		public void game_master_start()
		{
		}

		/// <summary>
		/// Builds fresh instances of every game object. mnuR_Click calls this again between rounds,
		/// so objects from the previous round are replaced rather than reset.
		/// </summary>
		private void game_unit_init()
		{
			game_unit_init_object();
			game_unit_init_object_image();
			game_unit_init_object_sound();
			game_unit_init_literal();
			game_unit_init_literal_article();
			game_unit_init_numeric();
		}
		/// <summary>
		/// Fixes the screen layout in pixels. The sizes and offsets here define the board geometry
		/// used for drawing and for the repaint rectangles in
		/// game_unit_directived_recover_obj_xmainbody.
		/// </summary>
		private void game_unit_init_object()
		{
			///////////////////////////////////////////////////////////
			/// xmainbody
			///////////////////////////////////////////////////////////
			xmainbody = new XMainBody(0 , 0 , 178 , 180);

			xclock = new XClock (3 , 0 , 12 , 12);
			xtimeband_back = new XTimeBand(17 , 1 , 132 , 11);
			xtimeband_front = new XTimeBand(17 , 1 , 131 , 11);

			// The board is 7 columns by 6 rows on a 25 px pitch, with 21 px pads starting at
			// (3,17). Example: i = 8 gives column 2 and row 2, so the pad sits at (28,42). i = 41
			// gives column 7 and row 6, so it sits at (153,142).
			xpad = new XPad[42];
			int xpad_id_x = 1;
			int xpad_id_y = 1;
			for(int i = 0 ; i <= xpad.Length - 1 ; i++)
			{
				xpad[i] = new XPad(3 + ((xpad_id_x - 1) * 25) , 17 + ((xpad_id_y - 1) * 25) , 21 , 21);
				xpad_id_x ++;
				if(xpad_id_x > 7) {xpad_id_x = 1 ; xpad_id_y ++;}
			}

			xunit = new XUnit[42];
			int xunit_id_x = 1;
			int xunit_id_y = 1;
			for(int i = 0 ; i <= xunit.Length - 1 ; i++)
			{
				// Units use the same 25 px grid, inset by 1 px and 19 px square, so each unit sits
				// inside its pad. Example: i = 8 places the unit at (29,43).
				xunit[i] = new XUnit(4 + ((xunit_id_x - 1) * 25) , 18 + ((xunit_id_y - 1) * 25) , 19 , 19);
				xunit_id_x ++;
				if(xunit_id_x > 7) {xunit_id_x = 1 ; xunit_id_y ++;}
			}

			xaim = new XAim(1 , 15 , 25 , 25);

			xlevel_back = new XLevel[6];
			int xlevel_id_x = 0;
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i++)
			{
				// The column counter starts at 0, so the first marker lands at x = 42 - 9 = 33.
				// The markers then step 9 px right, and i = 5 lands at 78, all on row y = 168.
				xlevel_back[i] = new XLevel(42 + ((xlevel_id_x - 1) * 9) , 168 , 7 , 11);
				xlevel_id_x ++;
			}

			xlevel_front = new XLevel[6];
			int xlevelfront_id_x = 0;
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i++)
			{
				// Front markers reuse exactly the back positions, so a visible front marker covers
				// its back marker.
				xlevel_front[i] = new XLevel(42 + ((xlevelfront_id_x - 1) * 9) , 168 , 7 , 11);
				xlevelfront_id_x ++;
			}

			xbonustip_m = new XBonusTip(151 , 1 , 11 , 11);
			xbonustip_s = new XBonusTip(163 , 1 , 11 , 11);
			xbonustip_t = new XBonusTip(175 , 1 , 11 , 11);

			// Result popup panel. The popup captions and numbers below are positioned inside its
			// 122 by 100 area, which starts at (28,40).
			xpopup = new XPopup(28 , 40 , 122 , 100);

		}
		/// <summary>
		/// Each image holder takes the shared image set and maps an object's image sequence number
		/// to a picture at draw time.
		/// </summary>
		private void game_unit_init_object_image()
		{
			xmainbody_image = new XMainBody_Image(imgresouce.res_set);
			xclock_image = new XClock_Image(imgresouce.res_set);
			xtimeband_image = new XTimeBand_Image(imgresouce.res_set);
			xpad_image =  new XPad_Image(imgresouce.res_set);
			xunit_image = new XUnit_Image(imgresouce.res_set);
			xaim_image = new XAim_Image(imgresouce.res_set);
			xlevel_image = new XLevel_Image(imgresouce.res_set);
			xbonustip_image = new XBonusTip_Image(imgresouce.res_set);
			xpopup_image = new XPopup_Image(imgresouce.res_set);
		}
		private void game_unit_init_object_sound()
		{
			xpad_sound = new XPad_Sound();
			xunit_sound = new XUnit_Sound();
		}
		/// <summary>
		/// Caption frames use nominal 100 by 100 bounds and only the position is set per caption.
		/// Popup captions and popup numbers alternate in a two-column layout at x = 33 and x = 93.
		/// </summary>
		private void game_unit_init_literal()
		{
			xlevelcaption = new XLevelCaption(3 , 166 , 100 , 100);
			xscorecaption = new XScoreCaption(90 , 166 , 100 , 100);
			xpopupcaption_titleinfo = new XPopupCaption(57, 43 , 100 , 100);
			xpopupcaption_mode = new XPopupCaption(33 , 69 , 100 , 100);
			xpopupcaption_modecaption = new XPopupCaption(33 , 56 , 100 , 100);
			xpopupcaption_levelcaption = new XPopupCaption(93 , 56 , 100 , 100);
			xpopupcaption_elapsedtimecaption = new XPopupCaption(33 , 108 , 100 , 100);
			xpopupcaption_hitratecaption = new XPopupCaption(33 , 82 , 100 , 100);
			xpopupcaption_combohitratecaption = new XPopupCaption(93 , 82 , 100 , 100);
			xpopupcaption_extrabonuscaption = new XPopupCaption(93 , 108 , 100 , 100);
		}
		private void game_unit_init_literal_article()
		{
			xlevelcaption_article = new XLevelCaption_Article(artresouce.res_set);
			xscorecaption_article = new XScoreCaption_Article(artresouce.res_set);
			xpopupcaption_article = new XPopupCaption_Article(artresouce.res_set);
		}
		private void game_unit_init_numeric()
		{
			xaimtip = new XAimTip(1 , 15 , 23 , 21);

			// Score text is drawn at (120,166), just right of the score caption at (90,166).
			xscore = new XScore(120 , 166 , 200 ,21);

			xpopupnum_levelnum = new XPopupNum(93 , 69 , 100 , 100);
			xpopupnum_elapsedtimenum = new XPopupNum(33 , 121 , 100 , 100);
			xpopupnum_hitratenum = new XPopupNum(33 , 95 , 100 , 100);
			xpopupnum_combohitratenum = new XPopupNum(93 , 95 , 100 , 100);
			xpopupnum_extrabonusnum = new XPopupNum(93 , 121 , 100 , 100);

		}

		/// <summary>
		/// Puts freshly built objects into their start states for the current GameMaster level and
		/// score. It runs on Load and after each restart.
		/// </summary>
		public void game_unit_start()
		{
			game_unit_start_object();
			game_unit_start_literal();
			game_unit_start_numberic();
		}
		/// <summary>
		/// The time limit is set from the level before the countdown directive is sent further
		/// down.
		/// </summary>
		public void game_unit_start_object()
		{
			///////////////////////////////////////////////////////////
			/// xmainbody
			///////////////////////////////////////////////////////////
			xtimeband_front.leveltime_max_set_bylevel(gamemaster.level_get());
			int[] rand;

			// One shuffled allocation for the whole board is made from the level. The array must
			// hold at least 42 entries, one per unit, and equal values mark the pairs.
			rand = xunit[0].alloc_rand_make(gamemaster.level_get());
			for(int i = 0 ; i <= xunit.Length - 1 ; i++)
			{
				xunit[i].image_alloc_set(rand[i]);
			}
			rand = null;

			// Shows front markers up to the level. Example: level 3 makes indices 0, 1 and 2
			// visible and hides 3 to 5.
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i++)
			{
				if(i+1 <= gamemaster.level_get())
				{
					xlevel_front[i].visibled_set(true);
				}else{
					xlevel_front[i].visibled_set(false);
				}
			}

			// Objects change state only through directive_receive. The directive is then carried
			// out over the following ticks by directive_time_run in game_unit_perform_object.
			xmainbody.directive_receive(XMainBody.DIRECTIVE_INIT);
			xclock.directive_receive(XClock.DIRECTIVE_INIT);
			xtimeband_back.directive_receive(XTimeBand.DIRECTIVE_DUMMY);
			xtimeband_front.directive_receive(XTimeBand.DIRECTIVE_COUNTDOWN);
			for(int i = 0 ; i <= xpad.Length - 1 ; i++)
			{
				xpad[i].directive_receive(XPad.DIRECTIVE_INIT);
			}
			for(int i = 0 ; i <= xunit.Length - 1 ; i++)
			{
				xunit[i].directive_receive(XUnit.DIRECTIVE_INIT);
			}
			// DIRECTIVE_KEEP leaves the aim idle, which is the only status in which arrow and
			// Enter keys are accepted.
			xaim.directive_receive(XAim.DIRECTIVE_KEEP);
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i++)
			{
				xlevel_back[i].directive_receive(XLevel.DIRECTIVE_INIT);
			}
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i++)
			{
				xlevel_front[i].directive_receive(XLevel.DIRECTIVE_INIT_2);
			}
			xbonustip_m.directive_receive(XBonusTip.DIRECTIVE_HIDE);
			xbonustip_s.directive_receive(XBonusTip.DIRECTIVE_HIDE);
			xbonustip_t.directive_receive(XBonusTip.DIRECTIVE_HIDE);

			// The popup and all its captions and numbers start hidden, and
			// game_unit_directived_rule_popup reveals them when the round ends.
			xpopup.directive_receive(XPopup.DIRECTIVE_HIDE);
		}

		public void game_unit_start_literal()
		{
			xlevelcaption.directive_receive(XLevelCaption.DIRECTIVE_INIT);
			xscorecaption.directive_receive(XScoreCaption.DIRECTIVE_INIT);
			xpopupcaption_titleinfo.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_mode.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_modecaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_levelcaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_elapsedtimecaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_hitratecaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_combohitratecaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
			xpopupcaption_extrabonuscaption.directive_receive(XPopupCaption.DIRECTIVE_HIDE);
		}

		/// <summary>
		/// Both the displayed score and the target score start from the carried-over GameMaster
		/// score, so the round begins with nothing left to count up.
		/// </summary>
		public void game_unit_start_numberic()
		{
			xscore.num_set(gamemaster.score_get());
			xscore.num_up_set(gamemaster.score_get());

			xaimtip.directive_receive(XAimTip.DIRECTIVE_HIDE);
			xscore.directive_receive(XScore.DIRECTIVE_UPPS);
			xpopupnum_levelnum.directive_receive(XPopupNum.DIRECTIVE_HIDE);
			xpopupnum_elapsedtimenum.directive_receive(XPopupNum.DIRECTIVE_HIDE);
			xpopupnum_hitratenum.directive_receive(XPopupNum.DIRECTIVE_HIDE);
			xpopupnum_combohitratenum.directive_receive(XPopupNum.DIRECTIVE_HIDE);
			xpopupnum_extrabonusnum.directive_receive(XPopupNum.DIRECTIVE_HIDE);

		}

		/// <summary>
		/// One tick of logic in fixed order: apply the pending key, apply the game rules to the new
		/// state, then schedule repaints for whatever changed.
		/// </summary>
		private void game_unit_directived()
		{
			game_unit_directived_keyboard();
			game_unit_directived_rule();
			game_unit_directived_recover();
		}

		/// <summary>
		/// Applies at most one key per tick. Keys not listed in the switch are ignored, and every
		/// path clears the stored key at the end.
		/// </summary>
		private void game_unit_directived_keyboard()
		{
			if(keyboard == null){return;}

			switch (keyboard.KeyCode)
			{
				case Keys.Up:
					// Arrow moves are accepted only while the aim is idle, so a key pressed during
					// a move animation is dropped rather than queued.
					if(xaim.self_status_get() == XAim.SELF_STATUS_KEEP)
					{
						xaim.directive_receive(XAim.DIRECTIVE_GO_U);
					}
					break;
				case Keys.Down:
					if(xaim.self_status_get() == XAim.SELF_STATUS_KEEP)
					{
						xaim.directive_receive(XAim.DIRECTIVE_GO_D);
					}
					break;
				case Keys.Left:
					if(xaim.self_status_get() == XAim.SELF_STATUS_KEEP)
					{
						xaim.directive_receive(XAim.DIRECTIVE_GO_L);
					}
					break;
				case Keys.Right:
					if(xaim.self_status_get() == XAim.SELF_STATUS_KEEP)
					{
						xaim.directive_receive(XAim.DIRECTIVE_GO_R);
					}
					break;
				case Keys.Enter:
					// Opens the targeted cell only when the aim is idle and its pad has no pending
					// directive and is closed. An open or finished pad, or one still animating,
					// ignores Enter.
					if(xaim.self_status_get() == XAim.SELF_STATUS_KEEP && xpad[xaim.aim_at_xpad_get()].directive_get() == XPad.DIRECTIVE_NULL  && xpad[xaim.aim_at_xpad_get()].self_status_get() == XPad.SELF_STATUS_CLOSE)
					{
						xpad[xaim.aim_at_xpad_get()].directive_receive(XPad.DIRECTIVE_OPEN);
						xunit[xaim.aim_at_xpad_get()].directive_receive(XUnit.DIRECTIVE_OPEN);

						// aim_open_xpad counts the pads currently face-up, for the open limit.
						// aim_open_total counts every open in the round, for the hit rate shown in
						// the popup.
						xaim.aim_open_xpad_set(xaim.aim_open_xpad_get() + 1);
						xaim.aim_open_total_set(xaim.aim_open_total_get() + 1);
					}
					break;

				case Keys.Space:
					break;
				case Keys.PageDown:
					break;
				case Keys.PageUp:
					break;
				case Keys.End:
					break;
				case Keys.Home:
					break;
			}
			keyboard = null;
		}
		/// <summary>
		/// The order matters. Closing over-limit pads and matching pairs come before the end
		/// checks, and FINISH is checked after TIMEUP, so clearing the board on the same tick the
		/// time runs out counts as a finish.
		/// </summary>
		private void game_unit_directived_rule()
		{
			game_unit_directived_rule_openclose();
			game_unit_directived_rule_finish();
			game_unit_directived_rule_timeup();
			game_unit_directived_rule_allfinished();
			game_unit_directived_rule_popup();
		}
		/// <summary>
		/// Enforces the face-up limit. Once more pads are counted open than aim_open_max allows,
		/// every pad and unit already in OPEN status is flipped back and the combo counter is
		/// reset.
		/// </summary>
		private void game_unit_directived_rule_openclose()
		{
			int aim_open_xpad = xaim.aim_open_xpad_get();
			int aim_open_max = xaim.aim_open_max_get();
			long aimtip_num = xaimtip.num_get();
			bool closed = false;

			// Example: with a limit of 2, opening a third unmatched pad makes the count 3, and all
			// pads already open are closed.
			if(aim_open_xpad > aim_open_max)
			{
				for(int i = 0 ; i <= xpad.Length - 1 ; i++)
				{
					if(xpad[i].self_status_get() == XPad.SELF_STATUS_OPEN)
					{
						xpad[i].directive_receive(XPad.DIRECTIVE_CLOSE);
						closed = true;
					}
					if(xunit[i].self_status_get() == XUnit.SELF_STATUS_OPEN)
					{
						xunit[i].directive_receive(XUnit.DIRECTIVE_CLOSE);
						closed = true;
					}
				}
				if(closed == true)
				{
					// The count restarts at 1 rather than 0, counting one pad as still face-up.
					// Resetting aimtip_num to 0 ends the combo, so the next match scores as a
					// normal one again.
					aim_open_xpad = 1 ; aimtip_num = 0 ;
					if(xaimtip.self_status_get() == XAimTip.SELF_STATUS_SHOW){xaimtip.directive_receive(XAimTip.DIRECTIVE_HIDE);}
				}
				// When nothing was in OPEN status yet, the count is written back unchanged and the
				// check repeats on the next tick.
				xaim.aim_open_xpad_set(aim_open_xpad);
				xaimtip.num_set(aimtip_num);
			}
		}
		/// <summary>
		/// Finds every pair of face-up, idle pads whose units share an allocation, marks both as
		/// finished, and updates the counters and the score. It also applies bonus effects when the
		/// pair is a bonus type.
		/// </summary>
		private void game_unit_directived_rule_finish()
		{
			int aim_open_xpad = xaim.aim_open_xpad_get();
			int aim_normal_finish = xaim.aim_normal_finish_get();
			int aim_combo_finish = xaim.aim_combo_finish_get();
			long aimtip_num = xaimtip.num_get();
			long score_num_up = xscore.num_up_get();
			bool dispose = false;

			// Both (i,j) and (j,i) are visited. After the first match both units carry
			// DIRECTIVE_FINISH, so the reverse order fails the condition and each pair counts
			// once.
			for(int i = 0 ; i <= xunit.Length - 1 ; i ++)
			{
				for(int j = 0 ; j <= xunit.Length - 1 ; j++)
				{
					if(
						xpad[i].directive_get() == XPad.DIRECTIVE_NULL && xpad[i].self_status_get() == XPad.SELF_STATUS_OPEN &&
						xpad[j].directive_get() == XPad.DIRECTIVE_NULL && xpad[j].self_status_get() == XPad.SELF_STATUS_OPEN &&
						i != j &&
						xunit[i].image_alloc_get() == xunit[j].image_alloc_get() &&
						xunit[j].directive_get() != XUnit.DIRECTIVE_FINISH &&
						xunit[i].directive_get() != XUnit.DIRECTIVE_FINISH
					  )
					{

						xunit[i].directive_receive(XUnit.DIRECTIVE_FINISH);
						xunit[j].directive_receive(XUnit.DIRECTIVE_FINISH);
						xpad[i].directive_receive(XPad.DIRECTIVE_FINISH);
						xpad[j].directive_receive(XPad.DIRECTIVE_FINISH);

						// Two face-up pads leave play, so the open count drops by two.
						aim_open_xpad -= 2;
						// A match while aimtip_num is 0 is a normal hit. A match while the combo
						// counter is already running counts as a combo, and each adds two finished
						// units.
						if(aimtip_num == 0 ){aim_normal_finish += 2; } else  {aim_combo_finish += 2;}
						// The combo counter grows by 100 times the current multiplier for every
						// match, and score_num_up then adds the whole counter. With a multiplier
						// of 1, three matches in a row add 100, 200 and 300, for 600 in total.
						if(aimtip_num == 0 ){aimtip_num += 100L * xscore.num_up_times_get();} else  {aimtip_num += 100L * xscore.num_up_times_get();}
						if(xaimtip.self_status_get() != XAimTip.SELF_STATUS_NULL){xaimtip.directive_receive(XAimTip.DIRECTIVE_SHOW);}

						score_num_up += aimtip_num;
						if(xscore.self_status_get() != XScore.SELF_STATUS_NULL){xscore.directive_receive(XScore.DIRECTIVE_UPPS);}

						// The bonus checks run after this pair's score is added, so a new
						// multiplier first applies to the next match.
						if(xunit[i].image_alloc_get() == XUnit.XUNIT_BOUNS_B)
						{
							xscore.num_up_times_set(XScore.NUM_UP_TIMES_02);
							xunit[i].directive_receive(XUnit.DIRECTIVE_FINISH);
							xunit[j].directive_receive(XUnit.DIRECTIVE_FINISH);
							xpad[i].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
							xpad[j].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
							xbonustip_m.directive_receive(XBonusTip.DIRECTIVE_SHOW_01);
						}
						// This bonus raises the face-up limit to AIM_OPEN_MAX_B.
						// game_unit_directived_rule_openclose reads the new limit from the next
						// tick.
						if(xunit[i].image_alloc_get() == XUnit.XUNIT_BOUNS_S)
						{
							xaim.aim_open_max_set(XAim.AIM_OPEN_MAX_B);
							xunit[i].directive_receive(XUnit.DIRECTIVE_FINISH);
							xunit[j].directive_receive(XUnit.DIRECTIVE_FINISH);
							xpad[i].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
							xpad[j].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
							xbonustip_s.directive_receive(XBonusTip.DIRECTIVE_SHOW_02);
						}
						// This bonus sends DIRECTIVE_GROWUP to the countdown band, extending the
						// time left.
						if(xunit[i].image_alloc_get() == XUnit.XUNIT_BOUNS_T)
						{
							xtimeband_front.directive_receive(XTimeBand.DIRECTIVE_GROWUP);
							xunit[i].directive_receive(XUnit.DIRECTIVE_FINISH);
							xunit[j].directive_receive(XUnit.DIRECTIVE_FINISH);
							xpad[i].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
							xpad[j].directive_receive(XPad.DIRECTIVE_FINISH_BONUS);
						}

						// The score tip starts at the first matched pad of a combo and then keeps
						// that start, while its second position always follows the latest match.
						if(xaimtip.frame_x_get() == XAimTip.XAIMTIP_FRAME_X_INIT){xaimtip.frame_x_set(xpad[i].frame_x_get());}
						if(xaimtip.frame_y_get() == XAimTip.XAIMTIP_FRAME_Y_INIT){xaimtip.frame_y_set(xpad[i].frame_y_get());}
						xaimtip.frame_x2_set(xpad[i].frame_x_get());
						xaimtip.frame_y2_set(xpad[i].frame_y_get());

						dispose = true;
					}
				}
			}
			// All counters were changed in locals and are written back once, after every pair has
			// been checked.
			xaim.aim_open_xpad_set(aim_open_xpad);
			xaim.aim_normal_finish_set(aim_normal_finish);
			xaim.aim_combo_finish_set(aim_combo_finish);
			xaimtip.num_set(aimtip_num);
			xscore.num_up_set(score_num_up);

		}
		/// <summary>
		/// Ends the round once the countdown band has stopped: it has no pending directive and its
		/// status has returned to NULL. The right menu item switches to caption 0.
		/// </summary>
		private void game_unit_directived_rule_timeup()
		{
			if(xtimeband_front.directive_get() == XTimeBand.DIRECTIVE_NULL && xtimeband_front.self_status_get() == XTimeBand.SELF_STATUS_NULL)
			{
				gamemaster.gamestatus_set(GameMaster.GAMESTATUS_TIMEUP);
				mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(0);
			}
		}
		private void game_unit_directived_rule_allfinished()
		{
			// 42 is the number of units, and each match adds 2 to one of the two counters, so a
			// full board is 21 matched pairs.
			if(xaim.aim_normal_finish_get() + xaim.aim_combo_finish_get() == 42)
			{
				gamemaster.gamestatus_set(GameMaster.GAMESTATUS_FINISH);
				mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(0);
			}
		}
		/// <summary>
		/// Shows the result popup once a round has ended. Then, once the score has finished
		/// counting up, it offers the next action and saves the high score.
		/// </summary>
		private void game_unit_directived_rule_popup()
		{
			// These three statuses are still in play, so only FINISH and TIMEUP get past these
			// returns.
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_NULL){return;}
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_PLAY){return;}
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_PAUSE){return;}

			// Waits until the score tip has finished and hidden itself, so the last combo is
			// already in the score before the result is worked out.
			if(xaimtip.directive_get() == XAimTip.DIRECTIVE_NULL && xaimtip.self_status_get() == XAimTip.SELF_STATUS_HIDE)
			{
				if(xaim.self_status_get() != XAim.SELF_STATUS_NULL ){xaim.directive_receive(XAim.DIRECTIVE_FINISH);}
				if(xtimeband_front.self_status_get() != XTimeBand.SELF_STATUS_NULL ){xtimeband_front.directive_receive(XTimeBand.DIRECTIVE_FINISH);}

				// The statistics are filled in and the extra bonus is added only while the popup
				// is hidden. After DIRECTIVE_SHOW it moves on, so the bonus is not added on later
				// ticks.
				if(xpopup.self_status_get() == XPopup.SELF_STATUS_HIDE)
				{
					if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_FINISH){xpopup.titleinfo_set(XPopup.TITLEINFO_SUCC);}
					if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_TIMEUP){xpopup.titleinfo_set(XPopup.TITLEINFO_FAIL);}

					if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_FINISH){xpopupcaption_titleinfo.titleinfo_set(XPopupCaption.TITLEINFO_SUCC);}
					if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_TIMEUP){xpopupcaption_titleinfo.titleinfo_set(XPopupCaption.TITLEINFO_FAIL);}

					xpopupcaption_mode.mode_set(gamemaster.playmode_get());

					xpopupnum_levelnum.num_set(gamemaster.level_get());
					if(xaim.aim_open_total_get() == 0)
					{
						xpopupnum_hitratenum.num_set(0);
					}else{
						// Hit rate is the finished units as an integer percentage of all opens.
						// Example: 42 finished from 60 opens gives 4200 / 60 = 70.
						xpopupnum_hitratenum.num_set(  ((xaim.aim_normal_finish_get() + xaim.aim_combo_finish_get()) * 100) / xaim.aim_open_total_get());
					}
					// Combo rate is the share of finished units that came from combos. The zero
					// check avoids dividing by zero when nothing was matched. Example: 12 combo of
					// 42 gives 1200 / 42 = 28.
					if((xaim.aim_normal_finish_get() + xaim.aim_combo_finish_get()) == 0)
					{
						xpopupnum_combohitratenum.num_set(0);
					}else{
						xpopupnum_combohitratenum.num_set(  (xaim.aim_combo_finish_get() * 100) / (xaim.aim_normal_finish_get() + xaim.aim_combo_finish_get()));
					}
					// Integer division by 100 truncates. Example: 4567 becomes 45, which is drawn
					// with an "s" suffix.
					xpopupnum_elapsedtimenum.num_set(xtimeband_front.elapsed_time_get()/100);

					// The extra bonus comes from GameMaster and uses the values just stored, so it
					// must run after the three num_set calls above.
					xpopupnum_extrabonusnum.num_set(gamemaster.extrabonus(xpopupnum_elapsedtimenum.num_get() , xpopupnum_hitratenum.num_get() , xpopupnum_combohitratenum.num_get() ));

					// Raising num_up and sending DIRECTIVE_UPPS makes the displayed score count up
					// to include the bonus.
					xscore.num_up_set(xscore.num_up_get() + xpopupnum_extrabonusnum.num_get());
					if(xscore.self_status_get() != XScore.SELF_STATUS_NULL){xscore.directive_receive(XScore.DIRECTIVE_UPPS);}

					xpopup.directive_receive(XPopup.DIRECTIVE_SHOW);

					xpopupcaption_titleinfo.directive_receive(XPopupCaption.DIRECTIVE_SHOW_TITLEINFO);
					xpopupcaption_mode.directive_receive(XPopupCaption.DIRECTIVE_SHOW_MODE);
					xpopupcaption_modecaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_MODECAPTION);
					xpopupcaption_levelcaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_LEVELCAPTION);
					xpopupcaption_elapsedtimecaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_ELASPETIMECAPTION);
					xpopupcaption_hitratecaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_HITRATECAPTION);
					xpopupcaption_combohitratecaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_COMBOHITRATECAPTION);
					xpopupcaption_extrabonuscaption.directive_receive(XPopupCaption.DIRECTIVE_SHOW_EXTRABONUSCAPTION);

					xpopupnum_levelnum.directive_receive(XPopupNum.DIRECTIVE_SHOW);
					xpopupnum_elapsedtimenum.directive_receive(XPopupNum.DIRECTIVE_SHOW);
					xpopupnum_hitratenum.directive_receive(XPopupNum.DIRECTIVE_SHOW);
					xpopupnum_combohitratenum.directive_receive(XPopupNum.DIRECTIVE_SHOW);
					xpopupnum_extrabonusnum.directive_receive(XPopupNum.DIRECTIVE_SHOW);
				}
			}

			// Passes once the popup is showing and the score has finished counting. The right menu
			// caption then shows the next action, and the current score is offered as a high
			// score.
			if(xpopup.self_status_get() == XPopup.SELF_STATUS_SHOW && xscore.directive_get() == XScore.DIRECTIVE_NULL && xscore.self_status_get() == XScore.SELF_STATUS_UPPS)
			{
				// In mode A a finish shows caption 5, which leads to the next level in mnuR_Click.
				// Every other ending shows caption 4.
				if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_FINISH){if(gamemaster.playmode_get() == GameMaster.PLAYMODE_A){mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(5);}else{mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(4);}}
				if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_TIMEUP){if(gamemaster.playmode_get() == GameMaster.PLAYMODE_A){mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(4);}else{mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(4);}}
				// This block runs again on every tick for as long as its condition holds, so
				// gameregistery_set also repeats each tick.
				gameregistery_set();
			}

		}
		/// <summary>
		/// Schedules background repaints under moving or changing objects so that their old frames
		/// are erased before they are redrawn.
		/// </summary>
		private void game_unit_directived_recover()
		{
			game_unit_directived_recover_obj_xmainbody();
			game_unit_directived_recover_obj_others();
			game_unit_directived_recover_ltr_others();
			game_unit_directived_recover_num_others();
		}
		private void game_unit_directived_recover_obj_xmainbody()
		{
			for(int i = 0 ; i <= xpad.Length - 1 ; i++)
			{
				// Any object with a pending directive may change its picture this tick, so its
				// rectangle is queued for the background patch drawn in
				// game_unit_perform_object_image.
				if(xpad[i].directive_get() != XPad.DIRECTIVE_NULL){xmainbody.recover_arrlist_set(new Rectangle(xpad[i].frame_x_get() , xpad[i].frame_y_get() , xpad[i].frame_w_get() , xpad[i].frame_h_get()));}
				if(xunit[i].directive_get() != XUnit.DIRECTIVE_NULL){xmainbody.recover_arrlist_set(new Rectangle(xunit[i].frame_x_get() , xunit[i].frame_y_get() , xunit[i].frame_w_get() , xunit[i].frame_h_get()));}
			}

			if(xaim.directive_get() != XAim.DIRECTIVE_NULL){xmainbody.recover_arrlist_set(new Rectangle(xaim.frame_x_get() , xaim.frame_y_get() , xaim.frame_w_get() , xaim.frame_h_get()));}
			if(xaimtip.directive_get() != XAimTip.DIRECTIVE_NULL){xmainbody.recover_arrlist_set(new Rectangle(xaimtip.frame_x_get() , xaimtip.frame_y_get() , xaimtip.frame_w_get() , xaimtip.frame_h_get()));}
			if(xscore.directive_get() != XScore.DIRECTIVE_NULL){xmainbody.recover_arrlist_set(new Rectangle(xscore.frame_x_get() , xscore.frame_y_get() , xscore.frame_w_get() , xscore.frame_h_get()));}
		}
		/// <summary>
		/// When the aim moves, its background patch also covers the pad and unit under it. Asking
		/// both to redraw their last image keeps them visible over the patch.
		/// </summary>
		private void game_unit_directived_recover_obj_others()
		{
			if(xaim.directive_get() != XAim.DIRECTIVE_NULL)
			{
				// Only idle, non-NULL objects are asked to redraw. A busy object already draws
				// itself this tick.
				if(xpad[xaim.aim_at_xpad_get()].directive_get() == XPad.DIRECTIVE_NULL && xpad[xaim.aim_at_xpad_get()].self_status_get() != XPad.SELF_STATUS_NULL){xpad[xaim.aim_at_xpad_get()].directive_receive(XPad.DIRECTIVE_RECOVER_LAST_IMAGE);}
				if(xunit[xaim.aim_at_xpad_get()].directive_get() == XUnit.DIRECTIVE_NULL && xunit[xaim.aim_at_xpad_get()].self_status_get() != XUnit.SELF_STATUS_NULL){xunit[xaim.aim_at_xpad_get()].directive_receive(XUnit.DIRECTIVE_RECOVER_LAST_IMAGE);}
			}
		}
		private void game_unit_directived_recover_ltr_others()
		{
		}
		/// <summary>
		/// Same idea for the score tip, whose digits sit over the aim area and would otherwise be
		/// wiped by the aim's patch.
		/// </summary>
		private void game_unit_directived_recover_num_others()
		{
			if(xaim.directive_get() != XAim.DIRECTIVE_NULL)
			{
				if(xaimtip.directive_get() == XAimTip.DIRECTIVE_NULL && xaimtip.self_status_get() != XAimTip.SELF_STATUS_NULL){xaimtip.directive_receive(XAimTip.DIRECTIVE_RECOVER_LAST_NUMERIC);}
			}
		}

		/// <summary>
		/// One tick of output: advance every object's animation, draw images, play sounds, then
		/// draw captions and numbers. The last step copies the finished buffer to the screen.
		/// </summary>
		private void game_unit_perform()
		{
			game_unit_perform_object();
			game_unit_perform_object_image();
			game_unit_perform_object_sound();
			game_unit_perform_literal();
			game_unit_perform_literal_article();
			game_unit_perform_numberic();
			game_unit_perform_numberic_num();
		}
		/// <summary>
		/// Each directive_time_run moves its object one step through its current directive,
		/// updating the image and sound sequence read later in this tick.
		/// </summary>
		private void game_unit_perform_object()
		{
			xmainbody.directive_time_run();

			xclock.directive_time_run();
			xtimeband_back.directive_time_run();
			xtimeband_front.directive_time_run();

			for(int i = 0 ; i <= xpad.Length - 1 ; i ++)
			{
				xpad[i]. directive_time_run();
			}
			for(int i = 0 ; i <= xunit.Length - 1 ; i ++)
			{
				xunit[i]. directive_time_run();
			}

			xaim.directive_time_run();

			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i ++)
			{
				xlevel_back[i].directive_time_run();
			}
			for(int i = 0 ; i <= xlevel_front.Length - 1 ; i ++)
			{
				xlevel_front[i].directive_time_run();
			}
			xbonustip_m.directive_time_run();
			xbonustip_s.directive_time_run();
			xbonustip_t.directive_time_run();
			xpopup.directive_time_run();
		}
		/// <summary>
		/// Draw order is the layer order. It runs background, repaint patches, clock and band,
		/// pads, units over pads, aim, level markers, bonus tips and then the popup on top.
		/// </summary>
		private void game_unit_perform_object_image()
		{
			///////////////////////////////////////////////////////////
			/// xmainbody
			if(xmainbody.image_seq_get() != XMainBody.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xmainbody_image.image_xmainbody_get(xmainbody.image_seq_get()) , xmainbody.frame_x_get() , xmainbody.frame_y_get());
			}
			// Each queued rectangle is filled from background image 1, cut to that rectangle,
			// erasing what was drawn there last tick.
			ArrayList xmainbody_recover_arrlist = xmainbody.recover_arrlist_get();
			for(int i = 0 ; i <= xmainbody_recover_arrlist.Count - 1 ; i ++)
			{
				Rectangle xmainbody_recover_arrlist_rect = (Rectangle) xmainbody_recover_arrlist[i];
				ugxoff.draw_image_embedded(xmainbody_image.image_xmainbody_get(1) , xmainbody_recover_arrlist_rect.X , xmainbody_recover_arrlist_rect.Y , xmainbody_recover_arrlist_rect.Width , xmainbody_recover_arrlist_rect.Height);
			}
			xmainbody_recover_arrlist = null;
			// The queue is cleared after drawing, so each tick repaints only that tick's changes.
			xmainbody.recover_arrlist_clear();

			if(xclock.image_seq_get() != XClock.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xclock_image.image_xclock_get(xclock.image_seq_get()) , xclock.frame_x_get() , xclock.frame_y_get());
			}
			if(xtimeband_back.image_seq_get() != XTimeBand.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xtimeband_image.image_xtimeband_get(xtimeband_back.image_seq_get()) , xtimeband_back.frame_x_get() , xtimeband_back.frame_y_get() , xtimeband_back.frame_w_get() , xtimeband_back.frame_h_get());
			}
			if(xtimeband_front.image_seq_get() != XTimeBand.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xtimeband_image.image_xtimeband_get(xtimeband_front.image_seq_get()) , xtimeband_front.frame_x_get() , xtimeband_front.frame_y_get() , xtimeband_front.frame_w_get() , xtimeband_front.frame_h_get());
			}
			for(int i = 0 ; i <= xpad.Length - 1 ; i ++)
			{
				if(xpad[i].image_seq_get() != XPad.IMAGE_SEQ_NULL)
				{
					ugxoff.draw_image_ts(xpad_image.image_xpad_get(xpad[i].image_seq_get()) , xpad[i].frame_x_get() , xpad[i].frame_y_get() );
				}
			}
			for(int i = 0 ; i <= xpad.Length - 1 ; i ++)
			{
				if(xunit[i].image_seq_get() != XUnit.IMAGE_SEQ_NULL)
				{
					ugxoff.draw_image(xunit_image.image_xunit_get(xunit[i].image_seq_get()) , xunit[i].frame_x_get() , xunit[i].frame_y_get() );
				}
			}

			if(xaim.image_seq_get() != XAim.IMAGE_SEQ_NULL)
			{
				// The aim frame is drawn with a transparent color over the board. The two extra
				// arguments of 3 are passed straight to the UGraphic call.
				ugxoff.draw_image_ts(xaim_image.image_xaim_get(xaim.image_seq_get()) , xaim.frame_x_get() , xaim.frame_y_get() , xaim.frame_w_get() , xaim.frame_h_get() , 3 , 3);
			}
			for(int i = 0 ; i <= xlevel_back.Length - 1 ; i ++)
			{
				if(xlevel_back[i].image_seq_get() != XLevel.IMAGE_SEQ_NULL)
				{
					ugxoff.draw_image_ts(xlevel_image.image_xlevel_get(xlevel_back[i].image_seq_get()) , xlevel_back[i].frame_x_get() , xlevel_back[i].frame_y_get());
				}
			}
			for(int i = 0 ; i <= xlevel_front.Length - 1; i ++)
			{
				if(xlevel_front[i].image_seq_get() != XLevel.IMAGE_SEQ_NULL)
				{
					ugxoff.draw_image_ts(xlevel_image.image_xlevel_get(xlevel_front[i].image_seq_get()) , xlevel_front[i].frame_x_get() , xlevel_front[i].frame_y_get());
				}
			}
			if(xbonustip_m.image_seq_get() != XBonusTip.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xbonustip_image.image_xbonustip_get(xbonustip_m.image_seq_get()) , xbonustip_m.frame_x_get() , xbonustip_m.frame_y_get());
			}
			if(xbonustip_s.image_seq_get() != XBonusTip.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image(xbonustip_image.image_xbonustip_get(xbonustip_s.image_seq_get()) , xbonustip_s.frame_x_get() , xbonustip_s.frame_y_get());
			}
			if(xpopup.image_seq_get() != XPopup.IMAGE_SEQ_NULL)
			{
				ugxoff.draw_image_ts(xpopup_image.image_xpopup_get(xpopup.image_seq_get()) , xpopup.frame_x_get() , xpopup.frame_y_get() );
			}
		}
		/// <summary>
		/// Plays at most one sound of each pad's kind per pad per tick, and skips everything unless
		/// the sound option in the registry is on.
		/// </summary>
		private void game_unit_perform_object_sound()
		{
			if(gameregistry.Option_Sound != GameRegistry.OPTION_SOUND_ON)
			{
				return;
			}
			for(int i = 0 ; i <= xpad.Length - 1 ; i ++)
			{
				if(xpad[i].sound_seq_get() != XPad.SOUND_SEQ_NULL)
				{
					if(xpad[i].sound_seq_get() == XPad.SOUND_SEQ_OPEN){usound_xpad_open.Play();}
					if(xpad[i].sound_seq_get() == XPad.SOUND_SEQ_CLOSE){usound_xpad_close.Play();}
					if(xpad[i].sound_seq_get() == XPad.SOUND_SEQ_FINISH){usound_xpad_dispose.Play();}
					if(xpad[i].sound_seq_get() == XPad.SOUND_SEQ_BONUS){usound_xpad_bonus.Play();}
				}
			}
			if(xpopup.sound_seq_get() == XPopup.SOUND_SEQ_WIN){usound_xpopup_win.Play();}
			if(xpopup.sound_seq_get() == XPopup.SOUND_SEQ_LOS){usound_xpopup_los.Play();}

		}
		/// <summary>
		/// Advances every caption, which sets the article sequence that
		/// game_unit_perform_literal_article reads to pick its text.
		/// </summary>
		private void game_unit_perform_literal()
		{
			xlevelcaption.directive_time_run();
			xscorecaption.directive_time_run();
			xpopupcaption_titleinfo.directive_time_run();
			xpopupcaption_mode.directive_time_run();
			xpopupcaption_modecaption.directive_time_run();
			xpopupcaption_levelcaption.directive_time_run();
			xpopupcaption_elapsedtimecaption.directive_time_run();
			xpopupcaption_hitratecaption.directive_time_run();
			xpopupcaption_combohitratecaption.directive_time_run();
			xpopupcaption_extrabonuscaption.directive_time_run();
		}
		/// <summary>
		/// Draws each caption whose article sequence is set, looking up the text in the article
		/// set. The play mode is drawn in blue and other captions in black.
		/// </summary>
		private void game_unit_perform_literal_article()
		{
			if(xlevelcaption.article_seq_get() != XLevelCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xlevelcaption_article.article_xlevelcaption_get(xlevelcaption.article_seq_get()) , Color.Black , xlevelcaption.frame_x_get() , xlevelcaption.frame_y_get() , xlevelcaption.frame_w_get() , xlevelcaption.frame_h_get());
			}
			if(xscorecaption.article_seq_get() != XScoreCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xscorecaption_article.article_xscorecaption_get(xscorecaption.article_seq_get()) , Color.Black , xscorecaption.frame_x_get(), xscorecaption.frame_y_get() , xscorecaption.frame_w_get() , xscorecaption.frame_h_get());
			}
			if(xpopupcaption_titleinfo.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_titleinfo.article_seq_get()) , Color.Black , xpopupcaption_titleinfo.frame_x_get(), xpopupcaption_titleinfo.frame_y_get() , xpopupcaption_titleinfo.frame_w_get() , xpopupcaption_titleinfo.frame_h_get());
			}
			if(xpopupcaption_mode.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_mode.article_seq_get()) , Color.Blue , xpopupcaption_mode.frame_x_get(), xpopupcaption_mode.frame_y_get() , xpopupcaption_mode.frame_w_get() , xpopupcaption_mode.frame_h_get());
			}
			if(xpopupcaption_modecaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_modecaption.article_seq_get()) , Color.Black , xpopupcaption_modecaption.frame_x_get(), xpopupcaption_modecaption.frame_y_get() , xpopupcaption_modecaption.frame_w_get() , xpopupcaption_modecaption.frame_h_get());
			}
			if(xpopupcaption_levelcaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_levelcaption.article_seq_get()) , Color.Black , xpopupcaption_levelcaption.frame_x_get(), xpopupcaption_levelcaption.frame_y_get() , xpopupcaption_levelcaption.frame_w_get() , xpopupcaption_levelcaption.frame_h_get());
			}
			if(xpopupcaption_elapsedtimecaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_elapsedtimecaption.article_seq_get()) , Color.Black , xpopupcaption_elapsedtimecaption.frame_x_get(), xpopupcaption_elapsedtimecaption.frame_y_get() , xpopupcaption_elapsedtimecaption.frame_w_get() , xpopupcaption_elapsedtimecaption.frame_h_get());
			}
			if(xpopupcaption_hitratecaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_hitratecaption.article_seq_get()) , Color.Black , xpopupcaption_hitratecaption.frame_x_get(), xpopupcaption_hitratecaption.frame_y_get() , xpopupcaption_hitratecaption.frame_w_get() , xpopupcaption_hitratecaption.frame_h_get());
			}
			if(xpopupcaption_combohitratecaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_combohitratecaption.article_seq_get()) , Color.Black , xpopupcaption_combohitratecaption.frame_x_get(), xpopupcaption_combohitratecaption.frame_y_get() , xpopupcaption_combohitratecaption.frame_w_get() , xpopupcaption_combohitratecaption.frame_h_get());
			}
			if(xpopupcaption_extrabonuscaption.article_seq_get() != XPopupCaption.ARTICLE_SEQ_NULL)
			{
				ugxoff.draw_string(xpopupcaption_article.article_xpopupcaption_get(xpopupcaption_extrabonuscaption.article_seq_get()) , Color.Black , xpopupcaption_extrabonuscaption.frame_x_get(), xpopupcaption_extrabonuscaption.frame_y_get() , xpopupcaption_extrabonuscaption.frame_w_get() , xpopupcaption_extrabonuscaption.frame_h_get());
			}
		}

		private void game_unit_perform_numberic()
		{
			xaimtip.directive_time_run();
			xscore.directive_time_run();
			xpopupnum_levelnum.directive_time_run();
			xpopupnum_elapsedtimenum.directive_time_run();
			xpopupnum_hitratenum.directive_time_run();
			xpopupnum_combohitratenum.directive_time_run();
			xpopupnum_extrabonusnum.directive_time_run();
		}

		/// <summary>
		/// Draws the numbers last, so they sit over the popup. The score tip and score show their
		/// unit text before the value, and the popup time and rates show "s" or "%" after it.
		/// </summary>
		private void game_unit_perform_numberic_num()
		{

			if( xaimtip.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xaimtip.num_unit_get() + xaimtip.num_get().ToString() , Color.White , xaimtip.frame_x_get(), xaimtip.frame_y_get() , xaimtip.frame_w_get() , xaimtip.frame_h_get() );}
			if( xscore.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xscore.num_unit_get() + xscore.num_get().ToString() , Color.Blue , xscore.frame_x_get(), xscore.frame_y_get() , xscore.frame_w_get() , xscore.frame_h_get() );}

			if( xpopupnum_levelnum.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xpopupnum_levelnum.num_unit_get() + xpopupnum_levelnum.num_get().ToString() , Color.Blue , xpopupnum_levelnum.frame_x_get(), xpopupnum_levelnum.frame_y_get() , xpopupnum_levelnum.frame_w_get() , xpopupnum_levelnum.frame_h_get() );}
			if( xpopupnum_elapsedtimenum.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xpopupnum_elapsedtimenum.num_get().ToString() + "s" , Color.Blue , xpopupnum_elapsedtimenum.frame_x_get(), xpopupnum_elapsedtimenum.frame_y_get() , xpopupnum_elapsedtimenum.frame_w_get() , xpopupnum_elapsedtimenum.frame_h_get() );}
			if( xpopupnum_hitratenum.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xpopupnum_hitratenum.num_get().ToString() + "%" , Color.Blue , xpopupnum_hitratenum.frame_x_get(), xpopupnum_hitratenum.frame_y_get() , xpopupnum_hitratenum.frame_w_get() , xpopupnum_hitratenum.frame_h_get() );}
			if( xpopupnum_combohitratenum.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xpopupnum_combohitratenum.num_get().ToString() + "%" , Color.Blue , xpopupnum_combohitratenum.frame_x_get(), xpopupnum_combohitratenum.frame_y_get() , xpopupnum_combohitratenum.frame_w_get() , xpopupnum_combohitratenum.frame_h_get() );}
			if( xpopupnum_extrabonusnum.num_unit_get() != BNumeric.NUM_UNIT_NULL){ugxoff.draw_string(xpopupnum_extrabonusnum.num_unit_get() + xpopupnum_extrabonusnum.num_get().ToString() , Color.Blue , xpopupnum_extrabonusnum.frame_x_get(), xpopupnum_extrabonusnum.frame_y_get() , xpopupnum_extrabonusnum.frame_w_get() , xpopupnum_extrabonusnum.frame_h_get() );}

			// The only draw to the screen each tick: the whole off-screen bitmap is copied to the
			// form's client area in a single call.
			ugxon.DrawImage(ugxoff.bmp_off_get() , 0 , 0 , this.ClientRectangle , GraphicsUnit.Pixel);
		}
		#endregion


		/// <summary>
		/// Startup order is: hide the menu form, start the timer, then put the objects into their
		/// start states. The first tick runs after Load returns.
		/// </summary>
		private void PAIR00_Load(System.Object sender, System.EventArgs e)
		{
			parentForm.Hide();
			control_start();
			game_master_start();
			game_unit_start();

		}




		/// <summary>
		/// The game loop stops and the menu form comes back whenever this form closes, including
		/// through mnuL.
		/// </summary>
		private void PAIR00_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			parentForm.Show();
			control_end();
		}

		private void PAIR00_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Stores the key only. Handling waits for the next timer tick, which keeps input in
			// step with the rule checks.
			keyboard = e;
		}

		private void PAIR00_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void PAIR00_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}




		/// <summary>
		/// Logic runs before drawing within the same tick, so each frame shows the result of the
		/// input just applied.
		/// </summary>
		private void timer_ani_Tick(System.Object sender, System.EventArgs e)
		{
			game_unit_directived();
			game_unit_perform();
		}




		private void mnuL_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Acts according to the game status: it toggles pause, or after a finish or time-up it
		/// starts the next round once the score has counted up.
		/// </summary>
		private void mnuR_Click(System.Object sender, System.EventArgs e)
		{
			// Pausing stops the timer, so the logic, animation and screen copy all freeze until
			// the same item is pressed again.
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_PLAY || gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_PAUSE)
			{
				if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_PLAY)
				{
					timer_ani.Enabled = false;
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PAUSE);
					mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(3);
				}else{
					timer_ani.Enabled = true;
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PLAY);
					mnuR.Text = xgamemenucaption_article.article_xgamemenucaption_get(2);
				}
			}

			// Requires the score count-up to be complete, so pressing early during the popup does
			// nothing.
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_FINISH && xscore.directive_get() == XScore.DIRECTIVE_NULL && xscore.self_status_get() == XScore.SELF_STATUS_UPPS)
			{
				if(gamemaster.playmode_get() == GameMaster.PLAYMODE_A)
				{
					// Mode A moves up one level, up to a cap of 6. Example: finishing level 6
					// starts level 6 again.
					gamemaster.level_set(gamemaster.level_get() + 1);
					if(gamemaster.level_get() > 6){gamemaster.level_set(6);}
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PLAY);
					gamemaster.score_set(xscore.num_get());
					// The second score_set wins, so the next round starts from the final target
					// score, extra bonus included.
					gamemaster.score_set(xscore.num_up_get());
				}else{
					// Mode B keeps the same level and starts again from a zero score.
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PLAY);
					gamemaster.score_set(GameMaster.SCORE_ZERO);
					gamemaster.score_set(GameMaster.SCORE_ZERO);
				}
				// The restart rebuilds everything: captions reset and the timer stops, new game
				// objects are built, the timer restarts, and the objects take the new level and
				// score.
				control_init();
				game_unit_init();
				control_start();
				game_master_start();
				game_unit_start();
			}
			if(gamemaster.gamestatus_get() == GameMaster.GAMESTATUS_TIMEUP && xscore.directive_get() == XScore.DIRECTIVE_NULL && xscore.self_status_get() == XScore.SELF_STATUS_UPPS)
			{
				if(gamemaster.playmode_get() == GameMaster.PLAYMODE_A)
				{
					// A time-up in mode A returns to level 1 with a zero score. In mode B only the
					// score is cleared.
					gamemaster.level_set(1);
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PLAY);
					gamemaster.score_set(GameMaster.SCORE_ZERO);
				}else{
					gamemaster.gamestatus_set(GameMaster.GAMESTATUS_PLAY);
					gamemaster.score_set(GameMaster.SCORE_ZERO);
				}
				control_init();
				game_unit_init();
				control_start();
				game_master_start();
				game_unit_start();
			}
		}




	}
}
