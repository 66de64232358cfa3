/*
 * Drives the main menu PAIR20 the way a user does and checks the screens it opens. One menu is
 * built and loaded per test and reused by every Choose call, so a test sees the state it rebuilt
 * after each screen. Choose moves the selector with Down, arms a one-shot Idle handler and presses
 * Enter. That handler runs inside the screen's own loop, ticks the screen, hands it to the test's
 * delegate, and checks that Closing ran. Any exception raised there is kept and rethrown after
 * Enter returns, so failures surface in the test itself.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// The screens as the main menu opens them: the selector is moved with the arrow keys and Enter
    /// opens the chosen screen modally; the screen is driven once its own loop is idle.
    /// </summary>
    [TestFixture]
    public class MenuTests : Fresh
    {
        /// <summary>
        /// NUnit uses one fixture instance for all of its tests, so TearDown sets this back to null
        /// to make the next test's first Choose build a fresh menu.
        /// </summary>
        private PAIR20 menu;

        [TearDown]
        public void Dispose()
        {
            menu.control_end();
            menu.Dispose();
            menu = null;
        }

        /// <summary>
        /// Chooses a menu entry (1..5); drive gets the screen that opens and must close it with a soft
        /// key, so that the screen's Closing has run before the fallback Close.
        /// </summary>
        private void Choose(int entry, Action<Form> drive)
        {
            // Only the first Choose of a test builds and loads the menu; later ones keep its
            // selector position and rebuilt state.
            if (menu == null)
            {
                menu = new PAIR20();
                Call(menu, "PAIR20_Load", null, EventArgs.Empty);
                Tick(menu, 2);
            }
            // Only Down is pressed; the loop stops when the selector reports the entry, and the
            // selector wraps from 5 back to 1.
            while (Get<XMainSele>(menu, "xmainsele").sele_at_xmaincaption_get() != entry)
                Press(menu, Keys.Down);
            bool opened = false;
            Exception failed = null;
            EventHandler once = null;
            once = delegate
            {
                Application.Idle -= once;
                opened = true;
                // The screen just opened is taken as the last of the application's open forms.
                Form screen = Application.OpenForms[Application.OpenForms.Count - 1];
                bool closing = false;
                screen.Closing += delegate { closing = true; };
                // Whatever happens, the finally block closes the screen unless it is the menu
                // itself, so a failing delegate cannot leave a modal screen open.
                try
                {
                    Tick(screen, 3);
                    drive(screen);
                    Assert.IsTrue(closing, "the soft key closed the screen of entry " + entry);
                }
                catch (Exception e) { failed = e; }
                finally { if (screen != menu) screen.Close(); }
            };
            Application.Idle += once;
            // The Idle handler runs during this Press, so opened must already be set when it
            // returns.
            Press(menu, Keys.Enter);
            Assert.IsTrue(opened, "a screen opened for entry " + entry);
            if (failed != null) throw failed;
            Assert.IsTrue(menu.Focused, "the menu has the keyboard again after entry " + entry);
        }

        [Test]
        public void Options_RightKeyStoresAndMenuRebuilds_LeftKeyStoresNothing_ArcadeLocksLevel()
        {
            // The options start in arcade with level locked; choosing the second mode unlocks it.
            // Stored values are the selected index plus one, so mode index 1, level index 3 and
            // sound index 1 are stored as "2", "4" and "2". The menu's master and registry then
            // show level 4 and sound 2, so it was rebuilt from the store.
            Choose(2, delegate(Form options)
            {
                Assert.IsInstanceOf<PAIR10>(options);
                ComboBox level = Get<ComboBox>(options, "cbLevel");
                Assert.IsFalse(level.Enabled);
                Get<ComboBox>(options, "cbMode").SelectedIndex = 1;
                Assert.IsTrue(level.Enabled);
                level.SelectedIndex = 3;
                Get<ComboBox>(options, "cbSound").SelectedIndex = 1;
                Get<MenuItem>(options, "mnuR").PerformClick();
            });
            GameRegistry stored = new GameRegistry();
            Assert.AreEqual(new[] { "2", "4", "2" }, new[] { stored.Option_Mode, stored.Option_Level, stored.Option_Sound });
            Assert.AreEqual("DEFAULT", new ResRegistry().Res_Style);
            Assert.AreEqual(4, Get<GameMaster>(menu, "gamemaster").level_get());
            Assert.AreEqual("2", Get<GameRegistry>(menu, "gameregistry").Option_Sound);

            // Going back to the first mode resets level to index 0 and locks it, but the left key
            // leaves the stored mode 2 and level 4 as they were.
            Choose(2, delegate(Form options)
            {
                Get<ComboBox>(options, "cbMode").SelectedIndex = 0;
                Assert.AreEqual(0, Get<ComboBox>(options, "cbLevel").SelectedIndex);
                Assert.IsFalse(Get<ComboBox>(options, "cbLevel").Enabled);
                Get<MenuItem>(options, "mnuL").PerformClick();
            });
            Assert.AreEqual("2", new GameRegistry().Option_Mode);
            Assert.AreEqual("4", new GameRegistry().Option_Level);
        }

        [Test]
        public void HighScores_ShowTheStoredValuesOfTheChosenMode()
        {
            // Arcade bests are stored as 101 to 106 and free bests as 201 to 206, so each counter
            // can be matched to its level and mode.
            for (int level = 1; level <= 6; level++)
            {
                Store(GameRegistry.SUBKEYPATH_HISCORE, "ARCADE_S" + level, (100 + level).ToString());
                Store(GameRegistry.SUBKEYPATH_HISCORE, "FREE_S" + level, (200 + level).ToString());
            }
            Choose(3, delegate(Form scores)
            {
                Assert.IsInstanceOf<PAIR30>(scores);
                // Arcade is shown first: its counters have drawn digits, while the free ones still
                // report "null" as their last digit unit; after the mode switch and two ticks the
                // roles swap.
                for (int level = 1; level <= 6; level++)
                {
                    Assert.AreEqual(100 + level, Get<XHiscoreNum>(scores, "xhiscorenum_arcade_s" + level).num_get());
                    Assert.AreNotEqual("null", Get<XHiscoreNum>(scores, "xhiscorenum_arcade_s" + level).last_num_unit_get());
                    Assert.AreEqual("null", Get<XHiscoreNum>(scores, "xhiscorenum_free_s" + level).last_num_unit_get());
                }
                Get<ComboBox>(scores, "cbMode").SelectedIndex = 1;
                Tick(scores, 2);
                for (int level = 1; level <= 6; level++)
                {
                    Assert.AreEqual(200 + level, Get<XHiscoreNum>(scores, "xhiscorenum_free_s" + level).num_get());
                    Assert.AreNotEqual("null", Get<XHiscoreNum>(scores, "xhiscorenum_free_s" + level).last_num_unit_get());
                    Assert.AreEqual("null", Get<XHiscoreNum>(scores, "xhiscorenum_arcade_s" + level).last_num_unit_get());
                }
                Get<MenuItem>(scores, "mnuR").PerformClick();
            });
        }

        [Test]
        public void Help_ShowsTheHelpTextAndTheKeyCaptions()
        {
            // The help body and the form caption come from the art resource strings, and each key
            // caption must have drawn at least one article.
            Choose(4, delegate(Form help)
            {
                Assert.IsInstanceOf<PAIR40>(help);
                ArtResouce art = Get<ArtResouce>(menu, "artresouce");
                Assert.AreEqual(art.res_set.GetString("XHELPCONTENT_01"), Get<Label>(help, "lbContent").Text);
                Assert.AreEqual(art.res_set.GetString("XHELPMENUCAPTION_01"), help.Text);
                foreach (string key in new[] { "up", "down", "left", "right", "open", "t", "m", "s" })
                    Assert.AreNotEqual(0, Get<XHelpCaption>(help, "xhelpcaption_" + key).last_article_seq_get(), key);
                Get<MenuItem>(help, "mnuR").PerformClick();
            });
        }

        [Test]
        public void Register_ShowsOwnerCodeAndPlaysLeft_RefusesAWrongCode()
        {
            // Owner and play count are stored before the menu exists, so the register screen reads
            // them when it opens. A wrong code entered with the right key stores no active code,
            // and the menu's system registry stays in the trial-not-exceeded state.
            Store(SysRegistry.SUBKEYPATH_OWNER, SysRegistry.SYS_OWNER_KEY, "Jane Doe");
            Store(SysRegistry.SUBKEYPATH_SYSTEM, SysRegistry.SYS_PLAYTIMES_KEY, "12");
            Choose(5, delegate(Form register)
            {
                Assert.IsInstanceOf<PAIR50>(register);
                Assert.AreEqual("Jane Doe", Get<TextBox>(register, "tbOwner").Text);
                Assert.AreEqual("", Get<TextBox>(register, "tbActiveCode").Text);
                Assert.AreEqual(12, Get<XPlayTimes>(register, "xplaytimes").num_get());
                Assert.AreNotEqual("null", Get<XPlayTimes>(register, "xplaytimes").last_num_unit_get());
                Assert.AreNotEqual(0, Get<XRegCaption>(register, "xregcaption_reg_no").last_article_seq_get());
                Assert.AreEqual("", Get<XRegCaption_Article>(register, "xregcaption_article")
                    .article_xregcaption_get(XRegCaption_Article.XREGCAPTION_05_SEQ));
                Get<TextBox>(register, "tbActiveCode").Text = "12345";
                Get<MenuItem>(register, "mnuR").PerformClick();
            });
            Assert.AreEqual("", new SysRegistry().Sys_ActiveCode);
            Assert.AreEqual(SysRegistry.SYS_VERSION_TRIAL_EXCEED_NO, Get<SysRegistry>(menu, "sysregistry").Sys_Version);
        }

        [Test]
        public void TrialUsedUp_EveryEntryOpensTheRegisterScreen()
        {
            // With no plays left, each of the five entries opens the register screen instead; the
            // left key closes it, and the reused menu moves on to the next entry with one Down.
            Store(SysRegistry.SUBKEYPATH_SYSTEM, SysRegistry.SYS_PLAYTIMES_KEY, "0");
            for (int entry = 1; entry <= 5; entry++)
                Choose(entry, delegate(Form screen)
                {
                    Assert.IsInstanceOf<PAIR50>(screen, "entry " + entry);
                    Get<MenuItem>(screen, "mnuL").PerformClick();
                });
        }
    }
}
