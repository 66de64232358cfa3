/*
 * Shows two groups of six stored score values from the game registry and uses a combo box to pick
 * which group is visible, redrawing the window from a timer. The constructor builds the drawing
 * surfaces, registries, controls and display units. Load hides the parent form, starts the timer
 * and loads the scores, and Closing shows the parent again and stops the timer. On each tick, the
 * frames of number units that have a pending directive are first queued for background repair.
 * Every unit is then advanced and painted onto an offscreen bitmap, which is copied to the window
 * in one call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pair_ELNERO {
	public class PAIR30 : System.Windows.Forms.Form {
		/// <summary>
		/// Screen surface from CreateGraphics; it only receives the finished offscreen bitmap at
		/// the end of game_unit_perform, and Dispose releases it.
		/// </summary>
		private Graphics				ugxon;
		/// <summary>
		/// Offscreen surface sized from ClientRectangle when utility_init runs, which is before
		/// InitializeComponent sets up menus and fonts. All per-tick drawing goes here first so the
		/// window is updated by a single copy.
		/// </summary>
		private UGraphic				ugxoff;

		private SysRegistry				sysregistry;
		private ResRegistry				resregistry;
		/// <summary>
		/// Source of Option_Mode and the twelve score values; each is passed through
		/// Convert.ToInt32 before use.
		/// </summary>
		private GameRegistry			gameregistry;

		private ImgResouce				imgresouce;
		private ArtResouce				artresouce;

		/// <summary>
		/// Form that launched this one; it is hidden while this form is open and shown again on
		/// Closing.
		/// </summary>
		private Form					parentForm;

		private MainMenu				mainMenu1;
		private MenuItem				mnuL, mnuR;
		/// <summary>
		/// Drives redraw at a 1 ms interval; it stays disabled from control_init until
		/// control_start runs on Load.
		/// </summary>
		private Timer					timer_ani;

		private ComboBox				cbMode;

		private XHiscoreContent_Article		xhiscorecontent_article;
		private XHiscoreMenuCaption_Article	xhiscoremenucaption_article;

		/// <summary>
		/// Kept false while control_init sets SelectedIndex. That assignment raises
		/// SelectedIndexChanged, and cbmode_change would call into score units that game_unit_init
		/// has not created yet.
		/// </summary>
		private bool					bAvaiChanged;

		private GameMaster				gamemaster;
		private XHiscoreBk				xhiscorebk;
		private XHiscoreBk_Image		xhiscorebk_image;

		/// <summary>
		/// Six caption rows at x 10, one per score row.
		/// </summary>
		private XHiscoreCaption			xhiscorecaption_l1, xhiscorecaption_l2, xhiscorecaption_l3;
		private XHiscoreCaption			xhiscorecaption_l4, xhiscorecaption_l5, xhiscorecaption_l6;
		private XHiscoreCaption_Article	xhiscorecaption_article;

		/// <summary>
		/// Number units for the group shown when combo index 0 is selected.
		/// </summary>
		private XHiscoreNum				xhiscorenum_arcade_s1, xhiscorenum_arcade_s2, xhiscorenum_arcade_s3;
		private XHiscoreNum				xhiscorenum_arcade_s4, xhiscorenum_arcade_s5, xhiscorenum_arcade_s6;
		/// <summary>
		/// Same frames as the arcade units, so the two groups overlap on screen; cbmode_change
		/// hides one group whenever it shows the other.
		/// </summary>
		private XHiscoreNum				xhiscorenum_free_s1, xhiscorenum_free_s2, xhiscorenum_free_s3;
		private XHiscoreNum				xhiscorenum_free_s4, xhiscorenum_free_s5, xhiscorenum_free_s6;

		/// <summary>
		/// Order matters: artresouce and imgresouce must be set before control_init and
		/// game_unit_init read their res_set. control_init runs before the units exist, which is
		/// why bAvaiChanged guards the combo event. Units are only created here; their values and
		/// directives are set later by game_unit_start on Load.
		/// </summary>
		public PAIR30(Form inParentForm, ImgResouce imgr, ArtResouce artr) {
			utility_init();
			registery_init();

			imgresouce=imgr;
			artresouce=artr;

			InitializeComponent();

			parentForm=inParentForm;

			control_init();

			game_master_init();
			game_unit_init();
		}

		private void utility_init() {
			// Uses the client size at this point; a later resize does not rebuild the bitmap.
			ugxoff=new UGraphic(ClientRectangle.Width, ClientRectangle.Height);
			ugxon=CreateGraphics();
		}

		private void registery_init() {
			sysregistry=new SysRegistry();
			resregistry=new ResRegistry();
			gameregistry=new GameRegistry();
		}

		/// <summary>
		/// Both menu items close the form. Load and Closing are the hooks that start and stop the
		/// whole display.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new MainMenu();
			this.mnuL = new MenuItem();
			this.mnuR = new MenuItem();

			this.timer_ani = new Timer();

			this.cbMode = new ComboBox();

			this.mainMenu1.MenuItems.Add(this.mnuL);
			this.mainMenu1.MenuItems.Add(this.mnuR);

			this.mnuL.Text = "L";
			this.mnuL.Click += new System.EventHandler(this.mnuL_Click);

			this.mnuR.Text = "R";
			this.mnuR.Click += new System.EventHandler(this.mnuR_Click);

			this.timer_ani.Tick += new System.EventHandler(this.timer_ani_Tick);

			//cbMode
			this.cbMode.Font=new Font("Nina", 9, FontStyle.Regular);
			this.cbMode.Location=new Point(10,60);
			this.cbMode.Size=new Size(99,22);
			this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
			this.Controls.Add(this.cbMode);

			this.Font=new Font("Nina", 9, FontStyle.Bold);
			this.MaximizeBox=false;
			this.Menu=mainMenu1;
			this.MinimizeBox=false;
			this.Text="PAIR30";
			this.Closing += new CancelEventHandler(this.PAIR30_Closing);
			this.Load += new EventHandler(this.PAIR30_Load);
		}

		protected override void Dispose(bool disposing) {
			// Releases the two surfaces and the timer only on an explicit dispose, not during
			// finalization.
			if (disposing) {
				ugxon.Dispose();
				ugxoff.dispose();
				timer_ani.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fills the combo box and window texts from article resources and picks the starting index
		/// from the stored mode.
		/// </summary>
		private void control_init() {
			control_init_literal_article();

			bAvaiChanged=false;

			cbMode.Items.Clear();
			// Item order fixes the meaning of the index: 0 is content article 1 (the arcade
			// group), 1 is content article 2 (the free group).
			cbMode.Items.Add(xhiscorecontent_article.article_xhiscorecontent_get(1));
			cbMode.Items.Add(xhiscorecontent_article.article_xhiscorecontent_get(2));

			// Only a stored mode equal to PLAYMODE_A selects index 0; any other value falls to
			// index 1.
			if(System.Convert.ToInt32(gameregistry.Option_Mode)==GameMaster.PLAYMODE_A) {
				cbMode.SelectedIndex=0;
			} else {
				cbMode.SelectedIndex=1;
			}

			// From here on, user changes to the combo box reach cbmode_change.
			bAvaiChanged=true;

			// Window title and both menu captions come from articles 1 to 3, replacing the
			// placeholder texts set in InitializeComponent.
			Text=xhiscoremenucaption_article.article_xhiscoremenucaption_get(1);
			mnuL.Text=xhiscoremenucaption_article.article_xhiscoremenucaption_get(2);
			mnuR.Text=xhiscoremenucaption_article.article_xhiscoremenucaption_get(3);

			timer_ani.Enabled=false;
			timer_ani.Interval=1;
		}

		private void control_init_literal_article() {
			this.xhiscorecontent_article=new XHiscoreContent_Article(artresouce.res_set);
			this.xhiscoremenucaption_article=new XHiscoreMenuCaption_Article(artresouce.res_set);
		}

		/// <summary>
		/// Called from Load; it forces index 0 whatever control_init chose. If that changes the
		/// index, the change event fires cbmode_change, because the units exist by then.
		/// </summary>
		public void control_start() {
			timer_ani.Enabled=true;
			timer_ani.Interval=1;

			cbMode.SelectedIndex=0;
		}

		public void control_end() {
			timer_ani.Enabled=false;
			timer_ani.Interval=1;
		}

		/// <summary>
		/// Index 0 shows the arcade group and hides the free group, and index 1 does the reverse.
		/// At index -1 (no selection) neither branch runs, so the visibility is left as it was.
		/// </summary>
		private void cbmode_change() {
			if(cbMode.SelectedIndex==0) {
				xhiscorenum_arcade_s1.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_arcade_s2.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_arcade_s3.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_arcade_s4.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_arcade_s5.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_arcade_s6.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);

				xhiscorenum_free_s1.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_free_s2.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_free_s3.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_free_s4.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_free_s5.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_free_s6.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			}
		
			if(cbMode.SelectedIndex==1) {
				xhiscorenum_arcade_s1.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_arcade_s2.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_arcade_s3.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_arcade_s4.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_arcade_s5.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
				xhiscorenum_arcade_s6.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);

				xhiscorenum_free_s1.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_free_s2.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_free_s3.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_free_s4.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_free_s5.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
				xhiscorenum_free_s6.directive_receive(XHiscoreNum.DIRECTIVE_SHOW);
			}
		}

		private void game_master_init() {
			gamemaster=new GameMaster();
		}

		/// <summary>
		/// Fixed layout: a 178 by 180 background at the origin, captions at x 10 and numbers at x
		/// 60. Rows step 15 pixels from y 85, so row n sits at 85 + 15*(n-1); row 4 is at 130.
		/// Every row box is 60 by 60.
		/// </summary>
		private void game_unit_init() {
			xhiscorebk=new XHiscoreBk(	0, 0, 178, 180);
			xhiscorebk_image=new XHiscoreBk_Image(imgresouce.res_set);

			xhiscorecaption_l1=new XHiscoreCaption(10, 85, 60, 60);
			xhiscorecaption_l2=new XHiscoreCaption(10, 100, 60, 60);
			xhiscorecaption_l3=new XHiscoreCaption(10, 115, 60, 60);
			xhiscorecaption_l4=new XHiscoreCaption(10, 130, 60, 60);
			xhiscorecaption_l5=new XHiscoreCaption(10, 145, 60, 60);
			xhiscorecaption_l6=new XHiscoreCaption(10, 160, 60, 60);
			xhiscorecaption_article=new XHiscoreCaption_Article(artresouce.res_set);


			xhiscorenum_arcade_s1=new XHiscoreNum(60, 85, 60, 60);
			xhiscorenum_arcade_s2=new XHiscoreNum(60, 100, 60, 60);
			xhiscorenum_arcade_s3=new XHiscoreNum(60, 115, 60, 60);
			xhiscorenum_arcade_s4=new XHiscoreNum(60, 130, 60, 60);
			xhiscorenum_arcade_s5=new XHiscoreNum(60, 145, 60, 60);
			xhiscorenum_arcade_s6=new XHiscoreNum(60, 160, 60, 60);
			
			xhiscorenum_free_s1=new XHiscoreNum(60, 85, 60, 60);
			xhiscorenum_free_s2=new XHiscoreNum(60, 100, 60, 60);
			xhiscorenum_free_s3=new XHiscoreNum(60, 115, 60, 60);
			xhiscorenum_free_s4=new XHiscoreNum(60, 130, 60, 60);
			xhiscorenum_free_s5=new XHiscoreNum(60, 145, 60, 60);
			xhiscorenum_free_s6=new XHiscoreNum(60, 160, 60, 60);
		}

		/// <summary>
		/// Loads all twelve values first, so the values are in place before any unit is shown.
		/// </summary>
		public void game_unit_start() {
			xhiscorenum_arcade_s1.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s1));
			xhiscorenum_arcade_s2.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s2));
			xhiscorenum_arcade_s3.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s3));
			xhiscorenum_arcade_s4.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s4));
			xhiscorenum_arcade_s5.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s5));
			xhiscorenum_arcade_s6.num_set(System.Convert.ToInt32(gameregistry.hiscore_arcade_s6));

			xhiscorenum_free_s1.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s1));
			xhiscorenum_free_s2.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s2));
			xhiscorenum_free_s3.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s3));
			xhiscorenum_free_s4.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s4));
			xhiscorenum_free_s5.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s5));
			xhiscorenum_free_s6.num_set(System.Convert.ToInt32(gameregistry.hiscore_free_s6));
	
			// The background and caption units get INIT; the number units do not.
			xhiscorebk.directive_receive(XHiscoreBk.DIRECTIVE_INIT);

			xhiscorecaption_l1.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);
			xhiscorecaption_l2.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);
			xhiscorecaption_l3.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);
			xhiscorecaption_l4.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);
			xhiscorecaption_l5.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);
			xhiscorecaption_l6.directive_receive(XHiscoreCaption.DIRECTIVE_INIT);

			// All twelve are hidden first. The cbmode_change call below then shows only the group
			// for the current index, leaving the other group hidden whichever index is selected.
			xhiscorenum_arcade_s1.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_arcade_s2.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_arcade_s3.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_arcade_s4.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_arcade_s5.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_arcade_s6.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			
			xhiscorenum_free_s1.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_free_s2.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_free_s3.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_free_s4.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_free_s5.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);
			xhiscorenum_free_s6.directive_receive(XHiscoreNum.DIRECTIVE_HIDE);

			cbmode_change();
		}

		private void game_unit_directived() {
			game_unit_directived_recover();
		}

		/// <summary>
		/// Queues the frame of every number unit whose directive is not DIRECTIVE_NULL. It runs in
		/// each tick before game_unit_perform advances the units, so a directive sent by
		/// cbmode_change or game_unit_start is still seen here. The queued areas get the background
		/// repainted over them, which clears old digits when a group is switched. Caption units are
		/// not queued.
		/// </summary>
		private void game_unit_directived_recover() {
			if(xhiscorenum_arcade_s1.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s1.frame_x_get(), xhiscorenum_arcade_s1.frame_y_get(), xhiscorenum_arcade_s1.frame_w_get(), xhiscorenum_arcade_s1.frame_h_get()));
			if(xhiscorenum_arcade_s2.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s2.frame_x_get(), xhiscorenum_arcade_s2.frame_y_get(), xhiscorenum_arcade_s2.frame_w_get(), xhiscorenum_arcade_s2.frame_h_get()));
			if(xhiscorenum_arcade_s3.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s3.frame_x_get(), xhiscorenum_arcade_s3.frame_y_get(), xhiscorenum_arcade_s3.frame_w_get(), xhiscorenum_arcade_s3.frame_h_get()));
			if(xhiscorenum_arcade_s4.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s4.frame_x_get(), xhiscorenum_arcade_s4.frame_y_get(), xhiscorenum_arcade_s4.frame_w_get(), xhiscorenum_arcade_s4.frame_h_get()));
			if(xhiscorenum_arcade_s5.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s5.frame_x_get(), xhiscorenum_arcade_s5.frame_y_get(), xhiscorenum_arcade_s5.frame_w_get(), xhiscorenum_arcade_s5.frame_h_get()));
			if(xhiscorenum_arcade_s6.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_arcade_s6.frame_x_get(), xhiscorenum_arcade_s6.frame_y_get(), xhiscorenum_arcade_s6.frame_w_get(), xhiscorenum_arcade_s6.frame_h_get()));

			if(xhiscorenum_free_s1.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s1.frame_x_get(), xhiscorenum_free_s1.frame_y_get(), xhiscorenum_free_s1.frame_w_get(), xhiscorenum_free_s1.frame_h_get()));
			if(xhiscorenum_free_s2.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s2.frame_x_get(), xhiscorenum_free_s2.frame_y_get(), xhiscorenum_free_s2.frame_w_get(), xhiscorenum_free_s2.frame_h_get()));
			if(xhiscorenum_free_s3.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s3.frame_x_get(), xhiscorenum_free_s3.frame_y_get(), xhiscorenum_free_s3.frame_w_get(), xhiscorenum_free_s3.frame_h_get()));
			if(xhiscorenum_free_s4.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s4.frame_x_get(), xhiscorenum_free_s4.frame_y_get(), xhiscorenum_free_s4.frame_w_get(), xhiscorenum_free_s4.frame_h_get()));
			if(xhiscorenum_free_s5.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s5.frame_x_get(), xhiscorenum_free_s5.frame_y_get(), xhiscorenum_free_s5.frame_w_get(), xhiscorenum_free_s5.frame_h_get()));
			if(xhiscorenum_free_s6.directive_get()!=XHiscoreNum.DIRECTIVE_NULL) xhiscorebk.recover_arrlist_set(new Rectangle(xhiscorenum_free_s6.frame_x_get(), xhiscorenum_free_s6.frame_y_get(), xhiscorenum_free_s6.frame_w_get(), xhiscorenum_free_s6.frame_h_get()));
		}

		/// <summary>
		/// Drawing order is what makes the frame correct. Units advance first; then come the full
		/// background when its sequence is set, the queued background patches, the captions, the
		/// numbers, and finally the copy to the screen. Drawing the numbers before the patches
		/// would erase them.
		/// </summary>
		private void game_unit_perform() {
			xhiscorebk.directive_time_run();

			xhiscorecaption_l1.directive_time_run();
			xhiscorecaption_l2.directive_time_run();
			xhiscorecaption_l3.directive_time_run();
			xhiscorecaption_l4.directive_time_run();
			xhiscorecaption_l5.directive_time_run();
			xhiscorecaption_l6.directive_time_run();

			xhiscorenum_arcade_s1.directive_time_run();
			xhiscorenum_arcade_s2.directive_time_run();
			xhiscorenum_arcade_s3.directive_time_run();
			xhiscorenum_arcade_s4.directive_time_run();
			xhiscorenum_arcade_s5.directive_time_run();
			xhiscorenum_arcade_s6.directive_time_run();
			
			xhiscorenum_free_s1.directive_time_run();
			xhiscorenum_free_s2.directive_time_run();
			xhiscorenum_free_s3.directive_time_run();
			xhiscorenum_free_s4.directive_time_run();
			xhiscorenum_free_s5.directive_time_run();
			xhiscorenum_free_s6.directive_time_run();

			// The full background is drawn only when image_seq_get is not IMAGE_SEQ_NULL;
			// otherwise earlier pixels stay in the bitmap.
			if(xhiscorebk.image_seq_get()!=XHiscoreBk.IMAGE_SEQ_NULL) ugxoff.draw_image(xhiscorebk_image.image_xhiscorebk_get(xhiscorebk.image_seq_get()), xhiscorebk.frame_x_get(), xhiscorebk.frame_y_get());
			System.Collections.ArrayList lst_recover=xhiscorebk.recover_arrlist_get();
			// Each queued rectangle is refilled from background image 1. For example, the arcade
			// row 2 frame (60, 100, 60, 60) gets that region of image 1 drawn at the same place.
			for(int ix=0;ix<=lst_recover.Count-1;ix++) {
				Rectangle rect=(Rectangle)(lst_recover[ix]);
				ugxoff.draw_image_embedded(xhiscorebk_image.image_xhiscorebk_get(1), rect.X, rect.Y, rect.Width, rect.Height);
			}
			lst_recover=null;
			// Emptying the list means each queued area is patched in one tick only, until
			// game_unit_directived_recover queues it again.
			xhiscorebk.recover_arrlist_clear();

			// Caption row n always draws caption article n, in black inside its 60 by 60 frame,
			// and is skipped while its article sequence is ARTICLE_SEQ_NULL.
			if(xhiscorecaption_l1.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(1), Color.Black, xhiscorecaption_l1.frame_x_get(), xhiscorecaption_l1.frame_y_get(), xhiscorecaption_l1.frame_w_get(), xhiscorecaption_l1.frame_h_get());
			if(xhiscorecaption_l2.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(2), Color.Black, xhiscorecaption_l2.frame_x_get(), xhiscorecaption_l2.frame_y_get(), xhiscorecaption_l2.frame_w_get(), xhiscorecaption_l2.frame_h_get());
			if(xhiscorecaption_l3.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(3), Color.Black, xhiscorecaption_l3.frame_x_get(), xhiscorecaption_l3.frame_y_get(), xhiscorecaption_l3.frame_w_get(), xhiscorecaption_l3.frame_h_get());
			if(xhiscorecaption_l4.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(4), Color.Black, xhiscorecaption_l4.frame_x_get(), xhiscorecaption_l4.frame_y_get(), xhiscorecaption_l4.frame_w_get(), xhiscorecaption_l4.frame_h_get());
			if(xhiscorecaption_l5.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(5), Color.Black, xhiscorecaption_l5.frame_x_get(), xhiscorecaption_l5.frame_y_get(), xhiscorecaption_l5.frame_w_get(), xhiscorecaption_l5.frame_h_get());
			if(xhiscorecaption_l6.article_seq_get()!=XHiscoreCaption.ARTICLE_SEQ_NULL) ugxoff.draw_string(xhiscorecaption_article.article_xhiscorecaption_get(6), Color.Black, xhiscorecaption_l6.frame_x_get(), xhiscorecaption_l6.frame_y_get(), xhiscorecaption_l6.frame_w_get(), xhiscorecaption_l6.frame_h_get());

			// A number is drawn as its decimal text only when num_unit_get is not NUM_UNIT_NULL.
			// Both groups are checked every tick, even though only one is shown at a time.
			if(xhiscorenum_arcade_s1.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s1.num_get().ToString(), Color.Black, xhiscorenum_arcade_s1.frame_x_get(), xhiscorenum_arcade_s1.frame_y_get(), xhiscorenum_arcade_s1.frame_w_get(), xhiscorenum_arcade_s1.frame_h_get());
			if(xhiscorenum_arcade_s2.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s2.num_get().ToString(), Color.Black, xhiscorenum_arcade_s2.frame_x_get(), xhiscorenum_arcade_s2.frame_y_get(), xhiscorenum_arcade_s2.frame_w_get(), xhiscorenum_arcade_s2.frame_h_get());
			if(xhiscorenum_arcade_s3.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s3.num_get().ToString(), Color.Black, xhiscorenum_arcade_s3.frame_x_get(), xhiscorenum_arcade_s3.frame_y_get(), xhiscorenum_arcade_s3.frame_w_get(), xhiscorenum_arcade_s3.frame_h_get());
			if(xhiscorenum_arcade_s4.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s4.num_get().ToString(), Color.Black, xhiscorenum_arcade_s4.frame_x_get(), xhiscorenum_arcade_s4.frame_y_get(), xhiscorenum_arcade_s4.frame_w_get(), xhiscorenum_arcade_s4.frame_h_get());
			if(xhiscorenum_arcade_s5.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s5.num_get().ToString(), Color.Black, xhiscorenum_arcade_s5.frame_x_get(), xhiscorenum_arcade_s5.frame_y_get(), xhiscorenum_arcade_s5.frame_w_get(), xhiscorenum_arcade_s5.frame_h_get());
			if(xhiscorenum_arcade_s6.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_arcade_s6.num_get().ToString(), Color.Black, xhiscorenum_arcade_s6.frame_x_get(), xhiscorenum_arcade_s6.frame_y_get(), xhiscorenum_arcade_s6.frame_w_get(), xhiscorenum_arcade_s6.frame_h_get());

			if(xhiscorenum_free_s1.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s1.num_get().ToString(), Color.Black, xhiscorenum_free_s1.frame_x_get(), xhiscorenum_free_s1.frame_y_get(), xhiscorenum_free_s1.frame_w_get(), xhiscorenum_free_s1.frame_h_get());
			if(xhiscorenum_free_s2.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s2.num_get().ToString(), Color.Black, xhiscorenum_free_s2.frame_x_get(), xhiscorenum_free_s2.frame_y_get(), xhiscorenum_free_s2.frame_w_get(), xhiscorenum_free_s2.frame_h_get());
			if(xhiscorenum_free_s3.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s3.num_get().ToString(), Color.Black, xhiscorenum_free_s3.frame_x_get(), xhiscorenum_free_s3.frame_y_get(), xhiscorenum_free_s3.frame_w_get(), xhiscorenum_free_s3.frame_h_get());
			if(xhiscorenum_free_s4.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s4.num_get().ToString(), Color.Black, xhiscorenum_free_s4.frame_x_get(), xhiscorenum_free_s4.frame_y_get(), xhiscorenum_free_s4.frame_w_get(), xhiscorenum_free_s4.frame_h_get());
			if(xhiscorenum_free_s5.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s5.num_get().ToString(), Color.Black, xhiscorenum_free_s5.frame_x_get(), xhiscorenum_free_s5.frame_y_get(), xhiscorenum_free_s5.frame_w_get(), xhiscorenum_free_s5.frame_h_get());
			if(xhiscorenum_free_s6.num_unit_get() != BNumeric.NUM_UNIT_NULL) ugxoff.draw_string(xhiscorenum_free_s6.num_get().ToString(), Color.Black, xhiscorenum_free_s6.frame_x_get(), xhiscorenum_free_s6.frame_y_get(), xhiscorenum_free_s6.frame_w_get(), xhiscorenum_free_s6.frame_h_get());

			// Copies the source region given by ClientRectangle from the offscreen bitmap to the
			// window origin.
			ugxon.DrawImage(ugxoff.bmp_off_get(), 0, 0, ClientRectangle, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// The parent is hidden before the timer starts. The scores are then loaded, and the first
		/// tick paints them.
		/// </summary>
		private void PAIR30_Load(object sender, System.EventArgs e) {
			parentForm.Hide();
			control_start();
			game_unit_start();
		}

		/// <summary>
		/// Closing is never cancelled here: it always restores the parent form and stops the timer.
		/// </summary>
		private void PAIR30_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			parentForm.Show();
			control_end();
		}

		/// <summary>
		/// Both menu items do the same thing, which is to close the form.
		/// </summary>
		private void mnuL_Click(object sender, System.EventArgs e) {
			Close();
		}
		private void mnuR_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Queuing the repair areas must come before perform, which advances the units and then
		/// draws.
		/// </summary>
		private void timer_ani_Tick(object sender, System.EventArgs e) {
			game_unit_directived();
			game_unit_perform();
		}

		/// <summary>
		/// Ignores the events raised while control_init fills the combo box and sets its starting
		/// index.
		/// </summary>
		private void cbMode_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(!bAvaiChanged) return;
			cbmode_change();
		}
	}
}
