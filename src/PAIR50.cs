/*
 * Shows a registration screen: the owner name and the activation code come from SysRegistry into
 * two text boxes, and the rest is painted by hand into an off-screen buffer on each timer tick.
 * Whether Sys_Version equals 3 decides everything that varies on the screen: the code box becomes
 * read-only and the confirm item is disabled, the reg_ok caption rather than reg_no gets INIT, and
 * the play count is hidden instead of shown. Confirming passes the owner and the typed code to
 * CheckActive and stores and commits the code only when it returns true; either menu item then
 * closes the form and the parent comes back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Pair_ELNERO
{
	public class PAIR50 : System.Windows.Forms.Form
	{
		//utitlity declaretion
		private System.Drawing.Graphics     ugxon;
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
		private XRegMenuCaption_Article xregmenucaption_article;
		//game master declaration
		private GameMaster gamemaster ;
		//game unit declaration
		private XRegBk    xregbk;
		private XRegBk_Image xregbk_image;
		private XRegCaption xregcaption_username;
		private XRegCaption xregcaption_activecode;
		private XRegCaption xregcaption_reg_ok;
		private XRegCaption xregcaption_reg_no;
		private System.Windows.Forms.TextBox tbActiveCode;
		private System.Windows.Forms.TextBox tbOwner;
		private XRegCaption_Article xregcaption_article;
		private System.Windows.Forms.MenuItem mnuR;
		private System.Windows.Forms.MenuItem mnuL;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private XPlayTimes xplaytimes;

		/// <summary>
		/// Same order rules as in PAIR40: the resources are assigned before the init steps that
		/// read res_set, and InitializeComponent runs before control_init, which writes into its
		/// controls.
		/// </summary>
		public PAIR50(System.Windows.Forms.Form inParentForm, ImgResouce imgr, ArtResouce artr)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PAIR50));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuR = new System.Windows.Forms.MenuItem();
			this.mnuL = new System.Windows.Forms.MenuItem();
			this.timer_ani = new System.Windows.Forms.Timer();
			this.tbOwner = new System.Windows.Forms.TextBox();
			this.tbActiveCode = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuR);
			this.mainMenu1.MenuItems.Add(this.mnuL);
			// 
			// mnuR
			// 
			this.mnuR.Text = "R";
			this.mnuR.Click += new System.EventHandler(this.mnuR_Click);
			// 
			// mnuL
			// 
			this.mnuL.Text = "L";
			this.mnuL.Click += new System.EventHandler(this.mnuL_Click);
			// 
			// timer_ani
			// 
			this.timer_ani.Tick += new System.EventHandler(this.timer_ani_Tick);
			// 
			// tbOwner
			// 
			this.tbOwner.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.tbOwner.Location = new System.Drawing.Point(82, 49);
			this.tbOwner.ReadOnly = true;
			this.tbOwner.Size = new System.Drawing.Size(90, 22);
			this.tbOwner.Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			// 
			// tbActiveCode
			// 
			this.tbActiveCode.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.tbActiveCode.Location = new System.Drawing.Point(82, 73);
			this.tbActiveCode.MaxLength = 10;
			this.tbActiveCode.Size = new System.Drawing.Size(90, 22);
			this.tbActiveCode.Text = "0123456789";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 96);
			this.pictureBox1.Size = new System.Drawing.Size(176, 84);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Size = new System.Drawing.Size(180, 32);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tbOwner);
			this.Controls.Add(this.tbActiveCode);
			// 
			// PAIR50
			// 
			this.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "PAIR50";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PAIR50_Closing);
			this.Load += new System.EventHandler(this.PAIR50_Load);

		}

		#endregion

		#region  winform dispose

		/// <summary>
		/// Frees the buffer, the on-screen Graphics and the timer on an explicit dispose before
		/// handing over to the base Form.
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

		private void control_init()
		{
			//context setting
			control_init_literal_article();

			// Overwrites the designer's sample texts; tbOwner is read-only from
			// InitializeComponent, so only the code can be edited, and MaxLength caps typed codes
			// at 10 characters.
			tbOwner.Text = sysregistry.Sys_Owner;
			tbActiveCode.Text = sysregistry.Sys_ActiveCode;
			
			// With Sys_Version 3 the code can be neither edited nor submitted; any other value
			// unlocks both.
			if( sysregistry.Sys_Version == 3 )
			{
				tbActiveCode.ReadOnly = true;
				mnuR.Enabled = false;
			}
			else
			{
				tbActiveCode.ReadOnly = false;
				mnuR.Enabled = true;
			}

			// define the text in main menu 
			this.Text = xregmenucaption_article.article_xregmenucaption_get(1);
			mnuL.Text = xregmenucaption_article.article_xregmenucaption_get(2);
			mnuR.Text = xregmenucaption_article.article_xregmenucaption_get(3);

			//timer config
			timer_ani.Enabled = false;
			// Kept off until the Load handler calls control_start.
			timer_ani.Interval = 1;

		}

		private void control_init_literal_article()
		{

			xregmenucaption_article = new XRegMenuCaption_Article(artresouce.res_set);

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

		private void game_unit_init()
		{

			//game unit 
			xregbk = new XRegBk(0,0,178,180);
			xregbk_image = new XRegBk_Image(imgresouce.res_set);
			xregcaption_username = new XRegCaption(10,52,100,14);
			xregcaption_activecode = new XRegCaption(10,76,100,14);
			// reg_ok and reg_no share one rectangle; game_unit_start sends INIT to only one of
			// them, chosen by Sys_Version.
			xregcaption_reg_ok = new XRegCaption(10,32,200,14);
			xregcaption_reg_no = new XRegCaption(10,32,200,14);
			xregcaption_article = new XRegCaption_Article(artresouce.res_set);

			// Placed on the same row as the status caption, at x 150 and y 32.
			xplaytimes = new XPlayTimes(150,32,100,14);

		} //game_unit_init ;

		
		#endregion

		#region  game unit start/new/newFrame/paint

		private void game_unit_start()
		{
			// The stored play count is converted to long and loaded into xplaytimes before any
			// frame is drawn.
			xplaytimes.num_set(Convert.ToInt64(sysregistry.Sys_Playtimes));

			//control receive
			xregbk.directive_receive(XRegBk.DIRECTIVE_INIT);
			xregcaption_username.directive_receive(XRegCaption.DIRECTIVE_INIT);
			xregcaption_activecode.directive_receive(XRegCaption.DIRECTIVE_INIT);
			if( sysregistry.Sys_Version == 3 )
			{
				xregcaption_reg_ok.directive_receive(XRegCaption.DIRECTIVE_INIT);
			}
			else
			{
				xregcaption_reg_no.directive_receive(XRegCaption.DIRECTIVE_INIT);
			}
			
			// Repeats the version test from above, so the counter is hidden in the same case in
			// which reg_ok gets INIT.
			if( sysregistry.Sys_Version == 3 )
				xplaytimes.directive_receive(XPlayTimes.DIRECTIVE_HIDE);			
			else
				xplaytimes.directive_receive(XPlayTimes.DIRECTIVE_SHOW);
				
		}

		private void game_unit_directived()
		{	
		} 

	

		/// <summary>
		/// Each tick advances all six units, including the status caption that got no INIT. It then
		/// paints the background, the captions with fixed article entries 1 to 4 and the play
		/// count, and copies the ClientRectangle part of the buffer to the screen in one call.
		/// </summary>
		private void game_unit_perform() 
		{

			//control and unit directive time
			xregbk.directive_time_run();
			xregcaption_username.directive_time_run();
			xregcaption_activecode.directive_time_run();
			xregcaption_reg_ok.directive_time_run();
			xregcaption_reg_no.directive_time_run();
			xplaytimes.directive_time_run();


			//bk
			if( xregbk.image_seq_get() != XRegBk.IMAGE_SEQ_NULL ) 
			{
				ugxoff.draw_image(xregbk_image.image_xregbk_get(
					xregbk.image_seq_get()),
					xregbk.frame_x_get(),
					xregbk.frame_y_get());
			}

			//username
			if( xregcaption_username.article_seq_get() != XRegCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xregcaption_article.article_xregcaption_get(1),
					Color.Black,
					xregcaption_username.frame_x_get(),
					xregcaption_username.frame_y_get(),
					xregcaption_username.frame_w_get(),
					xregcaption_username.frame_h_get());
			}

			//activecode
			if( xregcaption_activecode.article_seq_get() != XRegCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xregcaption_article.article_xregcaption_get(2),
					Color.Black,
					xregcaption_activecode.frame_x_get(),
					xregcaption_activecode.frame_y_get(),
					xregcaption_activecode.frame_w_get(),
					xregcaption_activecode.frame_h_get());
			}


			//reg ok
			if( xregcaption_reg_ok.article_seq_get() != XRegCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xregcaption_article.article_xregcaption_get(3),
					Color.Black,
					xregcaption_reg_ok.frame_x_get(),
					xregcaption_reg_ok.frame_y_get(),
					xregcaption_reg_ok.frame_w_get(),
					xregcaption_reg_ok.frame_h_get());
			}

			//reg no
			if( xregcaption_reg_no.article_seq_get() != XRegCaption.ARTICLE_SEQ_NULL ) 
			{
				ugxoff.draw_string(xregcaption_article.article_xregcaption_get(4),
					Color.Black,
					xregcaption_reg_no.frame_x_get(),
					xregcaption_reg_no.frame_y_get(),
					xregcaption_reg_no.frame_w_get(),
					xregcaption_reg_no.frame_h_get());
			}

			//play times
			if( xplaytimes.num_unit_get() != BNumeric.NUM_UNIT_NULL ) 
			{
				// The count is drawn in red as plain ToString text, and only while num_unit_get
				// differs from BNumeric.NUM_UNIT_NULL.
				ugxoff.draw_string(xplaytimes.num_get().ToString(),
					Color.Red,
					xplaytimes.frame_x_get(),
					xplaytimes.frame_y_get(),
					xplaytimes.frame_w_get(),
					xplaytimes.frame_h_get());
			}

			//off screen to on screen
			ugxon.DrawImage(ugxoff.bmp_off_get() ,
				0,0,
				ClientRectangle , 
				System.Drawing.GraphicsUnit.Pixel);

		}
		#endregion

		#region  event callback function

		private void PAIR50_Load(object sender, System.EventArgs e)
		{

			// Hides the parent, enables the timer and initialises the units; the first tick can
			// only run after this handler returns, since the timer ticks on the UI thread.
			parentForm.Hide();
			control_start();
			game_unit_start();

		}


		private void PAIR50_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Brings the parent back and stops the timer, whichever menu item closed the form.
			parentForm.Show();
			control_end();
		}


		private void mnuL_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void mnuR_Click(object sender, System.EventArgs e)
		{

			// The owner comes from the read-only box, so only the typed code varies; on false
			// nothing is stored and the form still closes.
			if( sysregistry.CheckActive(tbOwner.Text,tbActiveCode.Text) )
			{
				//the value was right
				sysregistry.Sys_ActiveCode = tbActiveCode.Text;
				// The commit follows the assignment, so it includes the accepted code.
				sysregistry.sysregistery_commit();
			}

			this.Close();

		}
		/// <summary>
		/// Each tick runs the empty directive step and then a full repaint.
		/// </summary>
		private void timer_ani_Tick(object sender, System.EventArgs e)
		{
			game_unit_directived();
			game_unit_perform();
		}

		#endregion
	}
}
