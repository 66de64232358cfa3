/*
 * Bare form whose InitializeComponent only sets the title, the font and disabled maximise and
 * minimise boxes; its Load handler is empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pair_ELNERO
{
	public class PAIR99 : System.Windows.Forms.Form
	{

		public PAIR99()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			// 
			// PAIR99
			// 
			this.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Bold);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "PAIR99";
			this.Load += new System.EventHandler(this.PAIR10_Load);

		}

		private void PAIR10_Load(object sender, System.EventArgs e)
		{

		}
	

	}
}
