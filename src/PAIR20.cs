/*
 * Main menu form. It loads saved settings and the matching image and text resources, then draws a
 * background, five captions and a selector, and a 1 ms timer turns the last key press into
 * selector moves. When the selector reports a selection, the timer stops, the form for that
 * caption opens modally, and the timer restarts after it closes; a confirmed options dialog makes
 * the menu reload its registries, resources and units. Each tick paints into an off-screen buffer,
 * patches the background where the selector was, plays move or select sounds when enabled, and
 * copies the buffer to the window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Pair_ELNERO
{
	/// <summary>
	/// PAIR20 의 요약 설명입니다.
	/// </summary>
	public class PAIR20 : System.Windows.Forms.Form
	{

		/// <summary>
		/// 编码前坐标DC，编码后坐标DC；逻辑属性，视角属性；颜色属性；编码之后坐标DC句柄
		/// </summary>
		private Graphics
			ugxon;
		/// <summary>
		/// Off-screen buffer; ugxon copies it to the window at the end of each tick.
		/// </summary>
		private UGraphic
			ugxoff;
		/// <summary>
		/// 声音设备访问属性；
		/// </summary>
		private USound
			usound_xmainsele_move;
		/// <summary>
		/// Two embedded wave resources: one plays when the selector moves, the other when it
		/// selects.
		/// </summary>
		private USound
			usound_xmainsele_sele;

		private SysRegistry
			sysregistry;
		private ResRegistry
			resregistry;
		private GameRegistry
			gameregistry;
		private ImgResouce
			imgresouce;
		private ArtResouce
			artresouce;
		private Pair_ELNERO.PAIR00
			pair00;
		private Pair_ELNERO.PAIR10
			pair10;
		private Pair_ELNERO.PAIR30
			pair30;
		private Pair_ELNERO.PAIR40
			pair40;
		private Pair_ELNERO.PAIR50
			pair50;
		private System.Windows.Forms.Timer 
			timer_ani;
		/// <summary>
		/// Holds only the latest KeyDown. The next tick consumes and clears it, so several presses
		/// between ticks collapse into the last one.
		/// </summary>
		private System.Windows.Forms.KeyEventArgs
			keyboard;
		private XMainMenuCaption_Article
			xmainmenucaption_article;
		private GameMaster
			gamemaster;
		private XMainBk
			xmainbk;
		private XMainBk_Image
			xmainbk_image;
		private XMainSele
			xmainsele;
		private XMainSele_Image
			xmainsele_image;
		private XMainCaption
			xmaincaption_start;
		private XMainCaption
			xmaincaption_option;
		private XMainCaption
			xmaincaption_hiscore;
		private XMainCaption
			xmaincaption_help;
		private XMainCaption
			xmaincaption_register;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem mnuR;
		private System.Windows.Forms.MenuItem mnuL;
		private XMainCaption_Article
			xmaincaption_article;
		/// <summary>
		/// Order matters here. resource_init needs resregistry from registery_init, control_init
		/// needs the menu items and timer from InitializeComponent as well as artresouce, and
		/// game_unit_init needs both resource sets.
		/// </summary>
		public PAIR20()
		{
			utility_init();
			registery_init();
			resource_init();
			InitializeComponent();
			gamemaster = new GameMaster();
			control_init();
			game_master_init();
			game_unit_init();
		}
		private void utility_init()
		{
			this.ugxoff = new UGraphic(this.ClientRectangle.Width, this.ClientRectangle.Height);
			this.ugxon = this.CreateGraphics();
			System.Reflection.Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			this.usound_xmainsele_move = new USound(thisExe.GetManifestResourceStream("Pair_ELNERO.XPAD_OPEN.wav"));
			this.usound_xmainsele_sele = new USound(thisExe.GetManifestResourceStream("Pair_ELNERO.XPAD_BONUS.wav"));
		}
		private void registery_init()
		{
			this.sysregistry = new SysRegistry();
			this.resregistry = new ResRegistry();
			this.gameregistry = new GameRegistry();
		}
		private void resource_init()
		{
			// The style and language saved in the resource registry choose which image and text
			// sets load, so a change only takes effect when this runs again after the registries
			// are re-read.
			this.imgresouce = new ImgResouce(this.resregistry.Res_Style);
			this.artresouce = new ArtResouce(this.resregistry.Res_Lang);
		}
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuR = new System.Windows.Forms.MenuItem();
			this.mnuL = new System.Windows.Forms.MenuItem();
			this.timer_ani = new System.Windows.Forms.Timer();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuR);
			this.mainMenu.MenuItems.Add(this.mnuL);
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
			// PAIR20
			// 
			this.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "PAIR20";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAIR20_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PAIR20_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PAIR20_KeyPress);
			this.Load += new System.EventHandler(this.PAIR20_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PAIR20_KeyUp);

		}
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		private void control_init()
		{
			control_init_literal_article();

			this.Text = xmainmenucaption_article.article_xmainmenucaption_get(1);
			mnuL.Text = xmainmenucaption_article.article_xmainmenucaption_get(2);
			mnuR.Text = xmainmenucaption_article.article_xmainmenucaption_get(3);
			timer_ani.Enabled = false;
			timer_ani.Interval = 1;
			// Clears any pending key, so a rebuild does not replay an old key press.
			this.keyboard = null;
		}
		private void control_init_literal_article()
		{
			xmainmenucaption_article = new XMainMenuCaption_Article(artresouce.res_set);
		}
		public void control_start()
		{
			timer_ani.Enabled = true;
			timer_ani.Interval = 1;
		}
		public void control_end()
		{
			timer_ani.Enabled = false;
			timer_ani.Interval = 1;
		}
		private void game_master_init()
		{
			this.gamemaster = new GameMaster();
		}
		private void game_unit_init()
		{
			this.xmainbk = new XMainBk(0, 0, 178, 180);
			// The selector is 14 by 17 at x 50, to the left of the captions at x 75; its starting
			// y of 63 lines it up with the first caption.
			this.xmainsele = new XMainSele(50, 63, 14, 17);
			this.xmainbk_image = new XMainBk_Image(this.imgresouce.res_set);
			this.xmainsele_image = new XMainSele_Image(this.imgresouce.res_set);
			this.xmaincaption_start = new XMainCaption(75, 63, 60, 14);
			this.xmaincaption_option = new XMainCaption(75, 82, 60, 14);
			this.xmaincaption_hiscore = new XMainCaption(75, 102, 60, 14);
			this.xmaincaption_help = new XMainCaption(75, 121, 60, 14);
			this.xmaincaption_register = new XMainCaption(75, 140, 60, 14);
			this.xmaincaption_article = new XMainCaption_Article(this.artresouce.res_set);
		}
		public void game_unit_start()
		{
			this.xmainbk.directive_receive(XMainBk.DIRECTIVE_INIT);
			// The selector starts in KEEP, the only status in which keys and the right menu item
			// are acted on.
			this.xmainsele.directive_receive(XMainSele.DIRECTIVE_KEEP);
			this.xmaincaption_start.directive_receive(XMainCaption.DIRECTIVE_INIT);
			this.xmaincaption_option.directive_receive(XMainCaption.DIRECTIVE_INIT);
			this.xmaincaption_hiscore.directive_receive(XMainCaption.DIRECTIVE_INIT);
			this.xmaincaption_help.directive_receive(XMainCaption.DIRECTIVE_INIT);
			this.xmaincaption_register.directive_receive(XMainCaption.DIRECTIVE_INIT);
		}
		/// <summary>
		/// Runs in order: keys become directives, then a finished selection opens a form, then the
		/// selector's frame is queued so the background can be patched where it was.
		/// </summary>
		private void game_unit_directived()
		{
			game_unit_directived_keyboard();
			game_unit_directived_rule();
			game_unit_directived_recover();
		}
		private void game_unit_directived_keyboard()
		{
			if(this.keyboard == null)
				return;
			// Up, Down and Enter act only while the selector is idle in KEEP, so input during a
			// move or selection is dropped; Space and Right do nothing.
			switch (this.keyboard.KeyCode)
			{
				case Keys.Up:
					if(this.xmainsele.self_status_get() == XMainSele.SELF_STATUS_KEEP)
						this.xmainsele.directive_receive(XMainSele.DIRECTIVE_GO_U);
					break;
				case Keys.Down:
					if(this.xmainsele.self_status_get() == XMainSele.SELF_STATUS_KEEP)
						this.xmainsele.directive_receive(XMainSele.DIRECTIVE_GO_D);
					break;
				case Keys.Enter:
					if(this.xmainsele.self_status_get() == XMainSele.SELF_STATUS_KEEP)
						this.xmainsele.directive_receive(XMainSele.DIRECTIVE_SELE);
					break;
				case Keys.Space:
					break;
				case Keys.Right:
					break;
			}
			this.keyboard = null;
		}
		private void game_unit_directived_rule()
		{
			// Acts only once the selector has reached SELE.
			if(this.xmainsele.self_status_get() == XMainSele.SELF_STATUS_SELE)
			{
				// Stopping the timer keeps the menu from ticking and repainting while the modal
				// form runs its own message loop.
				control_end();
				// When Sys_Version is 2, every selection opens PAIR50 whatever caption was chosen.
				if(this.sysregistry.Sys_Version == 2)
				{
					this.pair50 = new Pair_ELNERO.PAIR50(this, this.imgresouce, this.artresouce);
					this.pair50.ShowDialog();
					this.pair50.Dispose();
					registery_init();
				}
				else
				{
					// The selected caption number, 1 to 5 from the top, picks the form to open;
					// any other value opens nothing.
					switch (this.xmainsele.sele_at_xmaincaption_get())
					{
						case 1:
							this.pair00 = new Pair_ELNERO.PAIR00(this, this.imgresouce, this.artresouce);
							this.pair00.ShowDialog();
							this.pair00.Dispose();
							break;
						case 2:
							this.pair10 = new Pair_ELNERO.PAIR10(this, this.imgresouce, this.artresouce);
							this.pair10.ShowDialog();
							this.pair10.Dispose();
							if(this.pair10.bOK == false)
								break;	// 回复旧配置，旧资源
							// A saved options change rebuilds in dependency order: fresh
							// registries, resources for the new style and language, then texts and
							// units, and finally a restarted timer, so the new language and images
							// show at once.
							registery_init();
							resource_init();
							this.gamemaster = new GameMaster();
							control_init();
							game_master_init();
							game_unit_init();
							control_start();
							game_unit_start();
							break;
						case 3:
							this.pair30 = new Pair_ELNERO.PAIR30(this, this.imgresouce, this.artresouce);
							this.pair30.ShowDialog();
							this.pair30.Dispose();
							break;
						case 4:
							this.pair40 = new Pair_ELNERO.PAIR40(this, this.imgresouce, this.artresouce);
							this.pair40.ShowDialog();
							this.pair40.Dispose();
							break;
						case 5:
							this.pair50 = new Pair_ELNERO.PAIR50(this, this.imgresouce, this.artresouce);
							this.pair50.ShowDialog();
							this.pair50.Dispose();
							// The registries are re-created after this form closes, so later reads
							// such as Sys_Version and Option_Sound come from new instances.
							registery_init();
							break;
					}
				}
				// Gives keyboard focus back to the menu so KeyDown events keep arriving;
				// control_start then resumes ticking for every branch.
				this.Focus();
				control_start();
			}
		}
		private void game_unit_directived_recover()
		{
			// While the selector has a pending directive, its current frame is queued on the
			// background and redrawn in game_unit_perform.
			if(this.xmainsele.directive_get() != XMainSele.DIRECTIVE_NULL)
				this.xmainbk.recover_arrlist_set(
					new Rectangle(
						this.xmainsele.frame_x_get(),
						this.xmainsele.frame_y_get(),
						this.xmainsele.frame_w_get(),
						this.xmainsele.frame_h_get()));
		}
		/// <summary>
		/// Draws one frame. Units advance, the background is drawn, queued rectangles are refilled
		/// from background image 1, the selector is drawn over them, sounds play, captions 1 to 5
		/// are written in black, and the buffer is copied to the window.
		/// </summary>
		private void game_unit_perform()
		{
			this.xmainbk.directive_time_run();
			this.xmainsele.directive_time_run();
			this.xmaincaption_start.directive_time_run();
			this.xmaincaption_option.directive_time_run();
			this.xmaincaption_hiscore.directive_time_run();
			this.xmaincaption_help.directive_time_run();
			this.xmaincaption_register.directive_time_run();
			if(this.xmainbk.image_seq_get() != XMainBk.IMAGE_SEQ_NULL)
			{
				this.ugxoff.draw_image(
					this.xmainbk_image.image_xmainbk_get(this.xmainbk.image_seq_get()),
					this.xmainbk.frame_x_get(),
					this.xmainbk.frame_y_get());
			}
			Rectangle rc;
			ArrayList arl;
			arl = this.xmainbk.recover_arrlist_get();
			{
				// Each queued rectangle is refilled with the matching area of background image 1,
				// erasing where the selector was. The queue is cleared afterwards, so each
				// rectangle is patched only once.
				for(int i = 0; i <= arl.Count - 1; i++)
				{
					rc = (Rectangle)arl[i];
					this.ugxoff.draw_image_embedded(
						this.xmainbk_image.image_xmainbk_get(1),
						rc.X,
						rc.Y,
						rc.Width,
						rc.Height);
				}
			}
			arl = null;
			this.xmainbk.recover_arrlist_clear();

			if(this.xmainsele.image_seq_get() != XMainSele.IMAGE_SEQ_NULL)
			{
				this.ugxoff.draw_image_ts(
					this.xmainsele_image.image_xmainsele_get(this.xmainsele.image_seq_get()),
					this.xmainsele.frame_x_get(),
					this.xmainsele.frame_y_get()
					);
			}
			// Sound plays only when the saved option is OPTION_SOUND_ON; the selector's sound
			// sequence then picks the move sound or the select sound.
			if(this.gameregistry.Option_Sound == GameRegistry.OPTION_SOUND_ON)
			{
				if(this.xmainsele.sound_seq_get() == XMainSele.SOUND_SEQ_MOVE)
				{
					this.usound_xmainsele_move.Play();
				}
				if(this.xmainsele.sound_seq_get() == XMainSele.SOUND_SEQ_SELE)
				{
					this.usound_xmainsele_sele.Play();
				}
			}
			if(this.xmaincaption_start.article_seq_get() != XMainCaption.ARTICLE_SEQ_NULL)
				this.ugxoff.draw_string(
					this.xmaincaption_article.article_xmaincaption_get(1),
					Color.Black,
					this.xmaincaption_start.frame_x_get(),
					this.xmaincaption_start.frame_y_get(),
					this.xmaincaption_start.frame_w_get(),
					this.xmaincaption_start.frame_h_get());
			if(this.xmaincaption_option.article_seq_get() != XMainCaption.ARTICLE_SEQ_NULL)
				this.ugxoff.draw_string(
					this.xmaincaption_article.article_xmaincaption_get(2),
					Color.Black,
					this.xmaincaption_option.frame_x_get(),
					this.xmaincaption_option.frame_y_get(),
					this.xmaincaption_option.frame_w_get(),
					this.xmaincaption_option.frame_h_get());
			if(this.xmaincaption_hiscore.article_seq_get() != XMainCaption.ARTICLE_SEQ_NULL)
				this.ugxoff.draw_string(
					this.xmaincaption_article.article_xmaincaption_get(3),
					Color.Black,
					this.xmaincaption_hiscore.frame_x_get(),
					this.xmaincaption_hiscore.frame_y_get(),
					this.xmaincaption_hiscore.frame_w_get(),
					this.xmaincaption_hiscore.frame_h_get());
			if(this.xmaincaption_help.article_seq_get() != XMainCaption.ARTICLE_SEQ_NULL)
				this.ugxoff.draw_string(
					this.xmaincaption_article.article_xmaincaption_get(4),
					Color.Black,
					this.xmaincaption_help.frame_x_get(),
					this.xmaincaption_help.frame_y_get(),
					this.xmaincaption_help.frame_w_get(),
					this.xmaincaption_help.frame_h_get());
			if(this.xmaincaption_register.article_seq_get() != XMainCaption.ARTICLE_SEQ_NULL)
				this.ugxoff.draw_string(
					this.xmaincaption_article.article_xmaincaption_get(5),
					Color.Black,
					this.xmaincaption_register.frame_x_get(),
					this.xmaincaption_register.frame_y_get(),
					this.xmaincaption_register.frame_w_get(),
					this.xmaincaption_register.frame_h_get());
			
			// The whole buffer goes to the window in one DrawImage, so a partly drawn frame never
			// shows.
			this.ugxon.DrawImage(
				this.ugxoff.bmp_off_get(),
				0,
				0,
				this.ClientRectangle,
				GraphicsUnit.Pixel
				);
		}
		/// <summary>
		/// Starts the timer and sends the start directives as the form loads.
		/// </summary>
		private void PAIR20_Load(object sender, System.EventArgs e)
		{
			control_start();
			game_unit_start();
		}
		private void PAIR20_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Stores the key for the next tick instead of acting here, so every state change
			// happens inside the timer.
			this.keyboard = e;
		}
		private void PAIR20_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		private void PAIR20_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
		/// <summary>
		/// Closing the menu, or choosing the left soft key, lowers the play count, commits it and
		/// exits the application: the menu is the main form, so its closing ends Application.Run.
		/// </summary>
		private void PAIR20_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.sysregistry.PlayTimesReduce();
			this.sysregistry.sysregistery_commit();
		}

		private void timer_ani_Tick(object sender, System.EventArgs e)
		{
			game_unit_directived();
			game_unit_perform();
		}

		private void mnuL_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mnuR_Click(object sender, System.EventArgs e)
		{
			// The right menu item works like Enter and, like Enter, acts only while the selector
			// is in KEEP.
			if(this.xmainsele.self_status_get() == XMainSele.SELF_STATUS_KEEP)
			{
				this.xmainsele.directive_receive(XMainSele.DIRECTIVE_SELE);
			}
		}
	}
}
