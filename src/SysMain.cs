/*
 * Entry point: Main runs a new PAIR20 form on an STA thread until the form closes.
 */
namespace Pair_ELNERO
{
    using System;
    using System.Windows.Forms;

    public class SysMain
    {
        #region Constructor
        public SysMain(){
        }
        #endregion
        [STAThread]
        static void Main() 
        {
            Application.Run (new PAIR20());
        }
    }    
}
