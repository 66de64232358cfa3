/*
 * Shows a help screen that is painted by hand, apart from one label and the menu. The constructor
 * builds an off-screen buffer and an on-screen Graphics, loads text and image sets from the
 * passed-in resources, and creates each screen unit with a fixed rectangle. Loading the form hides
 * the parent, starts the animation timer and sends INIT to every unit. Each tick then advances
 * every unit's timing, redraws the background and the visible captions into the buffer and copies
 * the buffer to the screen. Closing shows the parent again and stops the timer, and both menu
 * items simply close the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Pair_ELNERO
{
	public class PAIR40 : System.Windows.Forms.Form
	{

		//utitlity declaretion
		private System.Drawing.Graphics     ugxon;
		/// <summary>
		/// Off-screen buffer that each frame is drawn into before a single copy to ugxon, so the
		/// screen receives each frame only as a whole.
		/// </summary>
		private UGraphic	    ugxoff;
		private SysRegistry     sysregistry;
		private ResRegistry     resregistry;
		private GameRegistry    gameregistry;
		private ImgResouce      imgresouce;
		private ArtResouce      artresouce;

		//control declareation
		private System.Windows.Forms.Form parentForm;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Timer timer_ani;
		private XHelpMenuCaption_Article xhelpmenucaption_article;
		private System.Windows.Forms.MenuItem mnuL;
		private System.Windows.Forms.MenuItem mnuR;
		//game master declaration
		private GameMaster gamemaster ;

		//game unit declaration
		private XHelpBk    xhelpbk;
		private XHelpBk_Image xhelpbk_image;
		private XHelpCaption xhelpcaption_content;
		private XHelpCaption xhelpcaption_up;
		private XHelpCaption xhelpcaption_down;
		private XHelpCaption xhelpcaption_left;
		private XHelpCaption xhelpcaption_right;
		private XHelpCaption xhelpcaption_open;
		private XHelpCaption xhelpcaption_t;
		private XHelpCaption xhelpcaption_m;
		private XHelpCaption xhelpcaption_s;
		private System.Windows.Forms.Label lbContent;
		private XHelpContent_Article xhelpcontent_article;
		private XHelpCaption_Article xhelpcaption_article;

		/// <summary>
		/// The order matters: imgresouce and artresouce must be assigned before control_init and
		/// game_unit_init read their res_set, and control_init must follow InitializeComponent
		/// because it writes into lbContent, mnuL and mnuR, which InitializeComponent creates.
		/// </summary>
		public PAIR40(System.Windows.Forms.Form inParentForm, ImgResouce imgr, ArtResouce artr)
		{
			
			// utility init
			utility_init();
			
			// registry init
			registery_init();

			// resouce init
			imgresouce = imgr;
			artresouce = artr;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//WF specific init
			parentForm = inParentForm ;
	
			// control init
			control_init();

			// game master init
			game_master_init() ;

			// game unit init
			game_unit_init();

		}

		#region  utility-init/new

		/// <summary>
		/// Runs before InitializeComponent, so the buffer takes the size of ClientRectangle as it
		/// stands at that point in construction.
		/// </summary>
		private void utility_init()
		{ 
			//create off-screen bitmap and together with a Graphics object
			ugxoff = new UGraphic(ClientRectangle.Width ,
				ClientRectangle.Height );

			// create on-screen graphics object based on the client area
			ugxon = CreateGraphics();
		}

		private void registery_init()
		{
			sysregistry = new SysRegistry();
			resregistry = new ResRegistry();
			gameregistry = new GameRegistry();
		}
	
		#endregion

		#region  winform init/new

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuL = new System.Windows.Forms.MenuItem();
			this.mnuR = new System.Windows.Forms.MenuItem();
			this.timer_ani = new System.Windows.Forms.Timer();
			this.lbContent = new System.Windows.Forms.Label();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuL);
			this.mainMenu1.MenuItems.Add(this.mnuR);
			// 
			// mnuL
			// 
			this.mnuL.Text = "L";
			this.mnuL.Click += new System.EventHandler(this.mnuL_Click);
			// 
			// mnuR
			// 
			this.mnuR.Text = "R";
			this.mnuR.Click += new System.EventHandler(this.mnuR_Click);
			// 
			// timer_ani
			// 
			this.timer_ani.Tick += new System.EventHandler(this.timer_ani_Tick);
			// 
			// lbContent
			// 
			this.lbContent.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.lbContent.ForeColor = System.Drawing.Color.Black;
			this.lbContent.Location = new System.Drawing.Point(5, 58);
			this.lbContent.Size = new System.Drawing.Size(170, 44);
			this.lbContent.Text = "HelpContent";
			this.Controls.Add(this.lbContent);
			// 
			// PAIR40
			// 
			this.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "PAIR40";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PAIR40_Closing);
			this.Load += new System.EventHandler(this.PAIR40_Load);

		}

		#endregion

		#region  winform dispose

		/// <summary>
		/// Releases the two graphics objects and the timer only on an explicit dispose, then hands
		/// over to the base Form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				ugxon.Dispose();
				ugxoff.dispose();
				timer_ani.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region  winform control init/new

		/// <summary>
		/// Replaces the placeholder texts set in InitializeComponent with entries from the article
		/// sets: content entry 1 goes to the label, and menu-caption entries 1, 2 and 3 become the
		/// title, the left item and the right item.
		/// </summary>
		private void control_init()
		{
			//context setting
			control_init_literal_article();
            
			lbContent.Text = xhelpcontent_article.article_xhelpcontent_get(1);
			this.Text = xhelpmenucaption_article.article_xhelpmenucaption_get(1);
			mnuL.Text = xhelpmenucaption_article.article_xhelpmenucaption_get(2);
			mnuR.Text = xhelpmenucaption_article.article_xhelpmenucaption_get(3);

			//timer config
			timer_ani.Enabled = false;
			// The timer stays off until control_start runs from the Load handler, so no frame is
			// painted during construction.
			timer_ani.Interval = 1;

		}

		private void control_init_literal_article()
		{

			xhelpcontent_article = new XHelpContent_Article(artresouce.res_set);

			xhelpmenucaption_article = new XHelpMenuCaption_Article(artresouce.res_set);

		}

		#endregion

		#region  winform control start

		public void control_start()
		{
			timer_ani.Enabled = true;
			timer_ani.Interval = 1;
		} //control_start ;

		#endregion

		#region  winform control end

		public void control_end()
		{
			timer_ani.Enabled = false;
			timer_ani.Interval = 1;
		} //control_end ;

		#endregion
		
		#region  game master init/new 

		private void game_master_init() 
		{
			gamemaster = new GameMaster();
		} //master_init ;

		#endregion

		#region  game unit init/new

		/// <summary>
		/// Rectangles are client-area pixels given as x, y, width, height; the background covers
		/// 178 by 180 from the origin, and the up and content captions share the top-left corner
		/// 45,105.
		/// </summary>
		private void game_unit_init()
		{
			//game unit 
			xhelpbk = new XHelpBk(0,0,178,180);
			xhelpbk_image = new XHelpBk_Image(imgresouce.res_set);
			xhelpcaption_content = new XHelpCaption(45,105,60,14);
			xhelpcaption_up = new XHelpCaption(45,105,50,50);
			xhelpcaption_down = new XHelpCaption(45,160,50,50);
			xhelpcaption_left = new XHelpCaption(10,135,50,50);
			xhelpcaption_right = new XHelpCaption(80,135,50,50);
			xhelpcaption_open = new XHelpCaption(45,135,50,50);
			xhelpcaption_t = new XHelpCaption(135,113,50,50);
			xhelpcaption_m = new XHelpCaption(135,135,50,50);
			xhelpcaption_s = new XHelpCaption(135,160,50,50);
			xhelpcaption_article = new XHelpCaption_Article(artresouce.res_set);

		} //game_unit_init ;

		#endregion

		#region  game unit start

		/// <summary>
		/// Called from Load after control_start enables the timer; a Windows Forms timer ticks on
		/// the UI thread, so no tick can run until Load returns, and every unit gets its INIT
		/// first.
		/// </summary>
		public void game_unit_start()
		{

			//game unit 
			xhelpbk.directive_receive(XHelpBk.DIRECTIVE_INIT);
			xhelpcaption_content.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_up.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_down.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_left.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_right.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_open.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_t.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_m.directive_receive(XHelpCaption.DIRECTIVE_INIT);
			xhelpcaption_s.directive_receive(XHelpCaption.DIRECTIVE_INIT);

		} //game_unit_start ;

		#endregion

		#region  game unit directived/newFrame

		/// <summary>
		/// Has no body; each tick calls it before game_unit_perform, so all per-frame work happens
		/// in that method.
		/// </summary>
		private void game_unit_directived()
		{
		} //game_unit_directived ;

		#endregion

		#region  game unit perform/paint

		/// <summary>
		/// Each frame first advances every unit by one time step, then paints back to front: the
		/// background image, then the caption strings, and finally one DrawImage call copies the
		/// ClientRectangle part of the buffer to 0,0 of the screen. A unit whose image or article
		/// sequence equals its NULL constant is skipped for that frame.
		/// </summary>
		private void game_unit_perform() 
		{

			//control and unit directive time
			xhelpbk.directive_time_run();
			xhelpcaption_content.directive_time_run();
			xhelpcaption_up.directive_time_run();
			xhelpcaption_down.directive_time_run();
			xhelpcaption_left.directive_time_run();
			xhelpcaption_right.directive_time_run();
			xhelpcaption_open.directive_time_run();
			xhelpcaption_t.directive_time_run();
			xhelpcaption_m.directive_time_run();
			xhelpcaption_s.directive_time_run();

			//bk
			if( xhelpbk.image_seq_get() != XHelpBk.IMAGE_SEQ_NULL ) 
			{
				ugxoff.draw_image(xhelpbk_image.image_xhelpbk_get(
					xhelpbk.image_seq_get()),
					xhelpbk.frame_x_get(),
					xhelpbk.frame_y_get());
			}

			//up
			if( xhelpcaption_up.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				// article_seq_get only decides whether the caption is drawn; the text itself is
				// always caption article 2 here, and likewise 3 to 9 for down, left, right, open,
				// T, M and S.
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(2),
					Color.Black,
					xhelpcaption_up.frame_x_get(),
					xhelpcaption_up.frame_y_get(),
					xhelpcaption_up.frame_w_get(),
					xhelpcaption_up.frame_h_get());
			}

			//down
			if( xhelpcaption_down.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(3),
					Color.Black,
					xhelpcaption_down.frame_x_get(),
					xhelpcaption_down.frame_y_get(),
					xhelpcaption_down.frame_w_get(),
					xhelpcaption_down.frame_h_get());
			}

			//left
			if( xhelpcaption_left.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(4),
					Color.Black,
					xhelpcaption_left.frame_x_get(),
					xhelpcaption_left.frame_y_get(),
					xhelpcaption_left.frame_w_get(),
					xhelpcaption_left.frame_h_get());
			}

			//right
			if( xhelpcaption_right.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(5),
					Color.Black,
					xhelpcaption_right.frame_x_get(),
					xhelpcaption_right.frame_y_get(),
					xhelpcaption_right.frame_w_get(),
					xhelpcaption_right.frame_h_get());
			}

			//open
			if( xhelpcaption_open.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				// The open caption alone is drawn in white; every other caption uses black.
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(6),
					Color.White,
					xhelpcaption_open.frame_x_get(),
					xhelpcaption_open.frame_y_get(),
					xhelpcaption_open.frame_w_get(),
					xhelpcaption_open.frame_h_get());
			}

			//T
			if( xhelpcaption_t.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(7),
					Color.Black,
					xhelpcaption_t.frame_x_get(),
					xhelpcaption_t.frame_y_get(),
					xhelpcaption_t.frame_w_get(),
					xhelpcaption_t.frame_h_get());
			}

			//M
			if( xhelpcaption_m.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(8),
					Color.Black,
					xhelpcaption_m.frame_x_get(),
					xhelpcaption_m.frame_y_get(),
					xhelpcaption_m.frame_w_get(),
					xhelpcaption_m.frame_h_get());
			}

			//S
			if( xhelpcaption_s.article_seq_get() != XHelpCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xhelpcaption_article.article_xhelpcaption_get(9),
					Color.Black,
					xhelpcaption_s.frame_x_get(),
					xhelpcaption_s.frame_y_get(),
					xhelpcaption_s.frame_w_get(),
					xhelpcaption_s.frame_h_get());
			}

			//off screen to on screen
			ugxon.DrawImage(ugxoff.bmp_off_get() ,
				0,0,
				ClientRectangle , 
				System.Drawing.GraphicsUnit.Pixel);
			
		} //game_unit_perform ;

		#endregion

		#region  event callback function

		private void PAIR40_Load(object sender, System.EventArgs e)
		{

			// The parent is hidden while this form is up and shown again in PAIR40_Closing, so
			// only one of the two is visible.
			parentForm.Hide();
			control_start();
			game_unit_start();

		}


		private void PAIR40_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			parentForm.Show();
			// Stopping the timer keeps further ticks from drawing through ugxon once closing has
			// begun.
			control_end();
		}


		private void mnuL_Click(object sender, System.EventArgs e)
		{
			// Both menu items close the form; the parent reappears through PAIR40_Closing.
			this.Close();
		}


		private void mnuR_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void timer_ani_Tick(object sender, System.EventArgs e)
		{
			// Interval is 1 ms, so ticks come as fast as the UI message loop delivers them.
			game_unit_directived();
			game_unit_perform();
		}
		#endregion
	

	}
}
