using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// Leaving the main menu ends the program and costs exactly one trial play.
    /// </summary>
    [TestFixture]
    public class ExitTests : Fresh
    {
        /// <summary>Runs the menu as SysMain does and, once its loop is idle, does what a user does.</summary>
        private static void RunMenu(Action<PAIR20> leave)
        {
            PAIR20 menu = new PAIR20();
            EventHandler once = null;
            once = delegate { Application.Idle -= once; leave(menu); };
            Application.Idle += once;
            Application.Run(menu);
            menu.control_end();
        }

        [Test]
        public void LeavingTheMenu_EndsTheLoop_AndLowersThePlayCountByOne()
        {
            new SysRegistry();
            RunMenu(delegate(PAIR20 menu) { Get<MenuItem>(menu, "mnuL").PerformClick(); });
            Assert.AreEqual("29", new SysRegistry().Sys_Playtimes);

            RunMenu(delegate(PAIR20 menu) { Application.Exit(); });
            Assert.AreEqual("28", new SysRegistry().Sys_Playtimes);
        }
    }
}
