/*
 * Options dialog that shows the saved play mode, level, language, style and sound, lets the user
 * change them, and writes them back. The constructor prepares an off-screen buffer and reads three
 * registries. It fills five combo boxes, taking language and style from files in the application
 * directory, and builds drawing units for the background and the captions. Load hides the parent
 * form and starts a 1 ms timer; each tick advances the units, paints them into the buffer and
 * copies the buffer to the window. The right menu item commits the choices and sets bOK, the left
 * one closes without saving, and Closing shows the parent again and stops the timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace Pair_ELNERO
{
	/// <summary>
	/// PAIR10 의 요약 설명입니다.
	/// </summary>
	public class PAIR10 : System.Windows.Forms.Form
	{

		/// <summary>
		/// 编码前坐标DC，编码后坐标DC；逻辑属性，视角属性；颜色属性；编码之后坐标DC句柄
		/// </summary>
		private Graphics
			ugxon;
		/// <summary>
		/// Off-screen buffer that every frame is drawn into before a single copy to the window
		/// through ugxon.
		/// </summary>
		private UGraphic
			ugxoff;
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
		private Form
			parentForm;
		private System.Windows.Forms.MainMenu 
			mainMenu1;
		private System.Windows.Forms.ComboBox
			cbMode;
		private System.Windows.Forms.ComboBox
			cbLevel;
		private System.Windows.Forms.ComboBox
			cbStyle;
		private System.Windows.Forms.ComboBox
			cbSound;
		private System.Windows.Forms.ComboBox
			cbLang;
		private System.Windows.Forms.Timer 
			timer_ani;
		private XOptionContent_Article
			xoptioncontent_article;
		private XOptionMenuCaption_Article
			xoptionmenucaption_article;
		/// <summary>
		/// Gate for cbMode_SelectedIndexChanged: it is false while control_init sets indexes, so
		/// selections made by code don't run the mode rule halfway through filling the boxes.
		/// </summary>
		private bool
			bAvaiChanged;
		/// <summary>
		/// Read by the caller after the dialog closes. Only the right menu item sets it to true,
		/// after saving; control_init, control_start and the left item set it to false.
		/// </summary>
		public bool
			bOK;
		private GameMaster
			gamemaster;
		private XOptionBk
			xoptionbk;
		private XOptionBk_Image
			xoptionbk_image;
		private XOptionCaption
			xoptioncaption_mode;
		private XOptionCaption
			xoptioncaption_level;
		private XOptionCaption
			xoptioncaption_lang;
		private XOptionCaption
			xoptioncaption_style;
		private XOptionCaption
			xoptioncaption_sound;
		private System.Windows.Forms.MenuItem mnuR;
		private System.Windows.Forms.MenuItem mnuL;
		private XOptionCaption_Article
			xoptioncaption_article;
		/// <summary>
		/// Order matters here. The registries must exist before control_init reads saved values,
		/// artresouce must be set before control_init builds its text lookups, and both resource
		/// sets must be set before game_unit_init. The final cbmode_change applies the mode rule
		/// once more after everything is filled.
		/// </summary>
		public PAIR10(Form inParentForm, ImgResouce imgr, ArtResouce artr)
		{
			utility_init();
			registery_init();
			this.imgresouce = imgr;
			this.artresouce = artr;
			InitializeComponent();
			this.parentForm = inParentForm;
			control_init();
			cbmode_change();
			game_master_init();
			game_unit_init();
		}
		private void utility_init()
		{
			// The buffer takes the client size at the moment of this call, which comes before
			// InitializeComponent runs.
			this.ugxoff = new UGraphic(this.ClientRectangle.Width, this.ClientRectangle.Height);
			this.ugxon = this.CreateGraphics();
		}
		private void registery_init()
		{
			this.sysregistry = new SysRegistry();
			this.resregistry = new ResRegistry();
			this.gameregistry = new GameRegistry();
		}
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuR = new System.Windows.Forms.MenuItem();
			this.mnuL = new System.Windows.Forms.MenuItem();
			this.cbMode = new System.Windows.Forms.ComboBox();
			this.cbLevel = new System.Windows.Forms.ComboBox();
			this.cbStyle = new System.Windows.Forms.ComboBox();
			this.cbSound = new System.Windows.Forms.ComboBox();
			this.cbLang = new System.Windows.Forms.ComboBox();
			this.timer_ani = new System.Windows.Forms.Timer();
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
			// cbMode
			// 
			this.cbMode.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.cbMode.Location = new System.Drawing.Point(66, 59);
			this.cbMode.Size = new System.Drawing.Size(99, 22);
			this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
			// 
			// cbLevel
			// 
			this.cbLevel.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.cbLevel.Location = new System.Drawing.Point(66, 82);
			this.cbLevel.Size = new System.Drawing.Size(99, 22);
			// 
			// cbStyle
			// 
			this.cbStyle.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.cbStyle.Location = new System.Drawing.Point(66, 128);
			this.cbStyle.Size = new System.Drawing.Size(99, 22);
			// 
			// cbSound
			// 
			this.cbSound.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.cbSound.Location = new System.Drawing.Point(66, 151);
			this.cbSound.Size = new System.Drawing.Size(99, 22);
			// 
			// cbLang
			// 
			this.cbLang.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
			this.cbLang.Location = new System.Drawing.Point(66, 105);
			this.cbLang.Size = new System.Drawing.Size(99, 22);
			// 
			// timer_ani
			// 
			this.timer_ani.Tick += new System.EventHandler(this.timer_ani_Tick);
			// 
			// PAIR10
			// 
			this.Controls.Add(this.cbMode);
			this.Controls.Add(this.cbLevel);
			this.Controls.Add(this.cbLang);
			this.Controls.Add(this.cbStyle);
			this.Controls.Add(this.cbSound);
			this.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "PAIR10";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PAIR10_Closing);
			this.Load += new System.EventHandler(this.PAIR10_Load);
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				this.ugxon.Dispose();
				this.ugxoff.dispose();
				this.timer_ani.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Fills every combo box from the registries and resource files, then enables the mode
		/// handler.
		/// </summary>
		private void control_init()
		{
			control_init_literal_article();

			bAvaiChanged = false;

			bOK = false;
			cbMode.Items.Clear();
			cbMode.Items.Add(xoptioncontent_article.article_xoptioncontent_get(1));
			cbMode.Items.Add(xoptioncontent_article.article_xoptioncontent_get(2));
			// Index 0 is chosen when the stored mode equals GameMaster.PLAYMODE_A; any other
			// stored mode selects index 1.
			if(Convert.ToInt32(gameregistry.Option_Mode) == GameMaster.PLAYMODE_A)
				cbMode.SelectedIndex = 0;
			else
				cbMode.SelectedIndex = 1;

			cbLevel.Items.Clear();
			cbLevel.Items.Add(1);
			cbLevel.Items.Add(2);
			cbLevel.Items.Add(3);
			cbLevel.Items.Add(4);
			cbLevel.Items.Add(5);
			cbLevel.Items.Add(6);
			// Maps stored level n to index n-1, so level 4 gives index 3; any value outside 1 to 6
			// falls back to index 0, which is level 1.
			switch(Convert.ToInt32(gameregistry.Option_Level))
			{
				case 1:
					cbLevel.SelectedIndex = 0;
					break;
				case 2:
					cbLevel.SelectedIndex = 1;
					break;
				case 3:
					cbLevel.SelectedIndex = 2;
					break;
				case 4:
					cbLevel.SelectedIndex = 3;
					break;
				case 5:
					cbLevel.SelectedIndex = 4;
					break;
				case 6:
					cbLevel.SelectedIndex = 5;
					break;
				default:
					cbLevel.SelectedIndex = 0;
					break;
			}

			cbLang.Items.Clear();
			UDirectory udir = new UDirectory();
			string sResourceDir = udir.app_directory_get();
			System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(sResourceDir);
			// Each file with the text-resource extension adds one entry: the part of its name
			// before the first dot, so "a.b.c" adds "a".
			foreach (System.IO.FileInfo fileinfo in dirinfo.GetFiles("*" + ArtResouce.ARTIC_EXTENTIONS))
			{
				string sFile = fileinfo.Name;
				string[] s = sFile.Split(".".ToCharArray());
				cbLang.Items.Add(s[0]);
			}
			// At least one matching file must exist, because selecting index 0 of an empty list
			// throws ArgumentOutOfRangeException.
			cbLang.SelectedIndex = 0;
			// Selects each entry in turn and, on a match with the saved language, sets i to Count
			// to end the loop with that entry selected. With items a, b, c and saved b, the loop
			// stops at index 1; with no match, the last entry stays selected.
			for(int i = 0; i <= cbLang.Items.Count - 1; i++)
			{
				cbLang.SelectedIndex = i;
				if(cbLang.SelectedItem.ToString() == resregistry.Res_Lang)
				{
					i = cbLang.Items.Count;
				}
			}
			
			cbStyle.Items.Clear();
			// Same scheme as the language list, using image files and the saved style.
			foreach (System.IO.FileInfo fileinfo in dirinfo.GetFiles("*" + ImgResouce.IMAGE_EXTENTIONS))
			{
				string sFile = fileinfo.Name;
				string[] s = sFile.Split(".".ToCharArray());
				cbStyle.Items.Add(s[0]);
			}
			cbStyle.SelectedIndex = 0;
			for(int i = 0; i <= cbStyle.Items.Count - 1; i++)
			{
				cbStyle.SelectedIndex = i;
				if(cbStyle.SelectedItem.ToString() == resregistry.Res_Style)
				{
					i = cbStyle.Items.Count;
				}
			}

			cbSound.Items.Clear();
			cbSound.Items.Add(xoptioncontent_article.article_xoptioncontent_get(6));
			cbSound.Items.Add(xoptioncontent_article.article_xoptioncontent_get(7));
			cbSound.SelectedIndex = 0;
			// Index 0 is chosen when the saved sound setting equals GameMaster.SOUND_ON; any other
			// value selects index 1.
			if(Convert.ToInt32(gameregistry.Option_Sound) == GameMaster.SOUND_ON)
				cbSound.SelectedIndex = 0;
			else
				cbSound.SelectedIndex = 1;

			// From here on, user changes to cbMode run cbmode_change; the call just below applies
			// the rule to the loaded mode.
			bAvaiChanged = true;

			cbmode_change();

			this.Text = xoptionmenucaption_article.article_xoptionmenucaption_get(1);
			mnuL.Text = xoptionmenucaption_article.article_xoptionmenucaption_get(2);
			mnuR.Text = xoptionmenucaption_article.article_xoptionmenucaption_get(3);
			timer_ani.Enabled = false;
			// The timer stays off until control_start, which the Load handler calls.
			timer_ani.Interval = 1;
		}
		private void control_init_literal_article()
		{
			
			xoptioncontent_article = new XOptionContent_Article(artresouce.res_set);
			xoptionmenucaption_article = new XOptionMenuCaption_Article(artresouce.res_set);
		}
		/// <summary>
		/// Resets bOK each time the dialog starts, so an earlier save is not reported again.
		/// </summary>
		public void control_start()
		{
			bOK = false;
			timer_ani.Enabled = true;
			timer_ani.Interval = 1;
		}
		public void control_end()
		{
			timer_ani.Enabled = false;
			timer_ani.Interval = 1;
		}
		/// <summary>
		/// Index 0 forces the level to its first entry (level 1) and locks the box; index 1 unlocks
		/// the box and keeps the current level.
		/// </summary>
		private void cbmode_change()
		{
			if(cbMode.SelectedIndex == 0)
			{
				cbLevel.SelectedIndex = 0;
				cbLevel.Enabled = false;
			}
			if(cbMode.SelectedIndex == 1)
			{
				cbLevel.Enabled = true;
			}
		}
		private void game_master_init()
		{
			this.gamemaster = new GameMaster();
		}
		private void game_unit_init()
		{
			// The background covers 178 by 180 from the origin. Each caption sits at x 10, a few
			// pixels below the top of the combo box it labels, for example mode at 63 beside the
			// box at 59.
			this.xoptionbk = new XOptionBk(0, 0, 178, 180);
			this.xoptionbk_image = new XOptionBk_Image(this.imgresouce.res_set);
			this.xoptioncaption_mode = new XOptionCaption(10, 63, 60, 14);
			this.xoptioncaption_level = new XOptionCaption(10, 86, 60, 14);
			this.xoptioncaption_lang = new XOptionCaption(10, 110, 60, 14);
			this.xoptioncaption_style = new XOptionCaption(10, 133, 60, 14);
			this.xoptioncaption_sound = new XOptionCaption(10, 156, 60, 14);
			this.xoptioncaption_article = new XOptionCaption_Article(this.artresouce.res_set);
		}
		/// <summary>
		/// Sends the init directive to the background and to every caption; Load calls it right
		/// after starting the timer.
		/// </summary>
		public void game_unit_start()
		{
			this.xoptionbk.directive_receive(XOptionBk.DIRECTIVE_INIT);
			this.xoptioncaption_mode.directive_receive(XOptionCaption.DIRECTIVE_INIT);
			this.xoptioncaption_level.directive_receive(XOptionCaption.DIRECTIVE_INIT);
			this.xoptioncaption_lang.directive_receive(XOptionCaption.DIRECTIVE_INIT);
			this.xoptioncaption_style.directive_receive(XOptionCaption.DIRECTIVE_INIT);
			this.xoptioncaption_sound.directive_receive(XOptionCaption.DIRECTIVE_INIT);
		}
		private void game_unit_directived()
		{
		}
		/// <summary>
		/// Runs once per tick. Each unit advances one step, then whatever has an image or text is
		/// drawn into the buffer: the background first, then the captions for mode, level,
		/// language, style and sound (texts 1 to 5). Finally the buffer goes to the screen.
		/// </summary>
		private void game_unit_perform()
		{
			this.xoptionbk.directive_time_run();
			this.xoptioncaption_mode.directive_time_run();
			this.xoptioncaption_level.directive_time_run();
			this.xoptioncaption_lang.directive_time_run();
			this.xoptioncaption_style.directive_time_run();
			this.xoptioncaption_sound.directive_time_run();

			// IMAGE_SEQ_NULL means there is nothing to draw in this step, so the buffer keeps its
			// previous content there.
			if(this.xoptionbk.image_seq_get() != XOptionBk.IMAGE_SEQ_NULL)
			{
				this.ugxoff.draw_image(
					this.xoptionbk_image.image_xoptionbk_get(this.xoptionbk.image_seq_get()),
					this.xoptionbk.frame_x_get(),
					this.xoptionbk.frame_y_get());
			}
			if(this.xoptioncaption_mode.article_seq_get() != XOptionCaption.ARTICLE_SEQ_NULL)
			{
				this.ugxoff.draw_string(
					this.xoptioncaption_article.article_xoptioncaption_get(1),
					Color.Black,
					this.xoptioncaption_mode.frame_x_get(),
					this.xoptioncaption_mode.frame_y_get(),
					this.xoptioncaption_mode.frame_w_get(),
					this.xoptioncaption_mode.frame_h_get());
			}
			if(this.xoptioncaption_level.article_seq_get() != XOptionCaption.ARTICLE_SEQ_NULL)
			{
				this.ugxoff.draw_string(
					this.xoptioncaption_article.article_xoptioncaption_get(2),
					Color.Black,
					this.xoptioncaption_level.frame_x_get(),
					this.xoptioncaption_level.frame_y_get(),
					this.xoptioncaption_level.frame_w_get(),
					this.xoptioncaption_level.frame_h_get());
			}
			if(this.xoptioncaption_lang.article_seq_get() != XOptionCaption.ARTICLE_SEQ_NULL)
			{
				this.ugxoff.draw_string(
					this.xoptioncaption_article.article_xoptioncaption_get(3),
					Color.Black,
					this.xoptioncaption_lang.frame_x_get(),
					this.xoptioncaption_lang.frame_y_get(),
					this.xoptioncaption_lang.frame_w_get(),
					this.xoptioncaption_lang.frame_h_get());
			}
			if(this.xoptioncaption_style.article_seq_get() != XOptionCaption.ARTICLE_SEQ_NULL)
			{
				this.ugxoff.draw_string(
					this.xoptioncaption_article.article_xoptioncaption_get(4),
					Color.Black,
					this.xoptioncaption_style.frame_x_get(),
					this.xoptioncaption_style.frame_y_get(),
					this.xoptioncaption_style.frame_w_get(),
					this.xoptioncaption_style.frame_h_get());
			}
			if(this.xoptioncaption_sound.article_seq_get() != XOptionCaption.ARTICLE_SEQ_NULL)
			{
				this.ugxoff.draw_string(
					this.xoptioncaption_article.article_xoptioncaption_get(5),
					Color.Black,
					this.xoptioncaption_sound.frame_x_get(),
					this.xoptioncaption_sound.frame_y_get(),
					this.xoptioncaption_sound.frame_w_get(),
					this.xoptioncaption_sound.frame_h_get());
			}
			
			// DrawImage with a source rectangle copies the client-sized part of the buffer to the
			// window origin in one call, so a partly drawn frame never shows.
			this.ugxon.DrawImage(
				this.ugxoff.bmp_off_get(),
				0,
				0,
				this.ClientRectangle,
				GraphicsUnit.Pixel
			);
		}
		private void PAIR10_Load(object sender, System.EventArgs e)
		{
			// The parent stays hidden while this dialog is open and is shown again in
			// PAIR10_Closing.
			this.parentForm.Hide();
			control_start();
			game_unit_start();
		}
		private void PAIR10_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.parentForm.Show();
			// Stopping the timer keeps ticks from drawing onto the closing form.
			control_end();
		}
		private void cbMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made while control_init is filling the boxes.
			if(this.bAvaiChanged == false)
				return;
			cbmode_change();
		}
		private void mnuL_Click(object sender, System.EventArgs e)
		{
			// Leaves the registries untouched, so the caller sees bOK false and keeps its current
			// setup.
			bOK = false;
			this.Close();
		}
		private void mnuR_Click(object sender, System.EventArgs e)
		{
			// Each combo index maps to its GameRegistry constant. The game options are committed
			// first, then the language and style names go to the resource registry and are
			// committed before the dialog closes.
			bOK = true;
			if(cbMode.SelectedIndex == 0)
				gameregistry.Option_Mode = GameRegistry.OPTION_MODE_ARCADE;
			if(cbMode.SelectedIndex == 1)
				gameregistry.Option_Mode = GameRegistry.OPTION_MODE_FREE;
			if(cbLevel.SelectedIndex == 0)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_1;
			if(cbLevel.SelectedIndex == 1)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_2;
			if(cbLevel.SelectedIndex == 2)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_3;
			if(cbLevel.SelectedIndex == 3)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_4;
			if(cbLevel.SelectedIndex == 4)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_5;
			if(cbLevel.SelectedIndex == 5)
				gameregistry.Option_Level = GameRegistry.OPTION_LEVEL_6;
			if(cbSound.SelectedIndex == 0)
				gameregistry.Option_Sound = GameRegistry.OPTION_SOUND_ON;
			if(cbSound.SelectedIndex == 1)
				gameregistry.Option_Sound = GameRegistry.OPTION_SOUND_OFF;
			gameregistry.gameregistery_option_commit();
			// Both lists need a selected entry here; ToString returns the same file-name stem that
			// the list shows.
			resregistry.Res_Lang = cbLang.SelectedItem.ToString();
			resregistry.Res_Style = cbStyle.SelectedItem.ToString();
			resregistry.resregistery_commit();

			this.Close();
		}

		private void timer_ani_Tick(object sender, System.EventArgs e)
		{
			game_unit_directived();
			game_unit_perform();
		}
	}
}
