/*
 * Drives the game form PAIR00 by reflection rather than through a message loop. Each test stores a
 * mode and one high score, builds a menu whose image and art resources the game borrows, calls the
 * game's load handler, and then advances its timer handler by hand. The helpers move the aim with
 * arrow presses and Enter, find pads by dealt image and status, and tick until the result popup
 * has settled. With them the tests match pairs, clear the whole board, pause, let time run out and
 * read the result figures. TearDown ends control on both forms, game first, before disposing them.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// The game screen (PAIR00), opened with the menu's resources and played with its keys.
    /// </summary>
    [TestFixture]
    public class GameTests : Fresh
    {
        /// <summary>
        /// Only supplies the resources the game is built with, and is disposed after the game in
        /// TearDown.
        /// </summary>
        private PAIR20 menu;
        private PAIR00 game;

        /// <summary>
        /// The option and high score are written before the menu is constructed, so both forms are
        /// built with these values in the registry file; two ticks after load let the start-up
        /// steps run before a test acts.
        /// </summary>
        private void Start(string mode, string hiscore_key, string hiscore)
        {
            Store(GameRegistry.SUBKEYPATH_OPTION, GameRegistry.OPTION_MODE_KEY, mode);
            Store(GameRegistry.SUBKEYPATH_HISCORE, hiscore_key, hiscore);
            menu = new PAIR20();
            game = new PAIR00(menu, Get<ImgResouce>(menu, "imgresouce"), Get<ArtResouce>(menu, "artresouce"));
            Call(game, "PAIR00_Load", null, EventArgs.Empty);
            Tick(game, 2);
        }

        [TearDown]
        public void Dispose()
        {
            // The game is ended and disposed before the menu whose resources it was given.
            game.control_end();
            menu.control_end();
            game.Dispose();
            menu.Dispose();
        }

        /// <summary>
        /// Every property re-reads the field by name on each use, so it sees whatever object the
        /// game holds at that moment; this is why the score unit is fetched again after a level
        /// change.
        /// </summary>
        private T Unit<T>(string field) { return Get<T>(game, field); }
        private GameMaster Master { get { return Unit<GameMaster>("gamemaster"); } }
        private XUnit[] Units { get { return Unit<XUnit[]>("xunit"); } }
        private XPad[] Pads { get { return Unit<XPad[]>("xpad"); } }

        /// <summary>Moves the aim to the pad with the arrow keys and opens it with Enter.</summary>
        private void Open(int pad)
        {
            // Pads are numbered row by row, seven to a row, so the column is pad % 7 and the row
            // is pad / 7; for pad 16 the aim moves right until column 2, then down until row 2,
            // and each Press ticks twice.
            XAim aim = Unit<XAim>("xaim");
            while (aim.aim_at_xpad_get() % 7 != pad % 7) Press(game, Keys.Right);
            while (aim.aim_at_xpad_get() / 7 != pad / 7) Press(game, Keys.Down);
            // The six ticks after Enter let the opened pad finish its step before the next key.
            Press(game, Keys.Enter);
            Tick(game, 6);
        }

        /// <summary>
        /// Remembers the first closed tile (status 20) showing the image and opens it together with
        /// the second such tile, then ticks 30 times so the match resolves; if image 7 sits on
        /// closed tiles 5 and 31, it opens 5, then 31. With fewer than two closed tiles of that
        /// image, nothing is opened.
        /// </summary>
        private void OpenPair(int image)
        {
            int first = -1;
            for (int i = 0; i < 42; i++)
                if (Units[i].image_alloc_get() == image && Pads[i].self_status_get() == 20)
                {
                    if (first < 0) { first = i; continue; }
                    Open(first); Open(i); Tick(game, 30);
                    return;
                }
        }

        /// <summary>
        /// Tries each of the 21 images three times; once an image's tiles are all gone, the later
        /// calls find no closed pair and do nothing.
        /// </summary>
        private void ClearBoard()
        {
            for (int image = 1; image <= 21; image++)
                for (int pairs = 0; pairs < 3; pairs++)
                    OpenPair(image);
        }

        /// <summary>Ticks until the result popup has counted the score up.</summary>
        private void AwaitResult()
        {
            // Gives up after 3000 ticks, so a popup that never settles leads to failing asserts
            // rather than an endless loop.
            XScore score = Unit<XScore>("xscore");
            for (int i = 0; i < 3000 && !(Unit<XPopup>("xpopup").self_status_get() == 20
                && score.directive_get() == 0 && score.self_status_get() == 20); i++)
                Tick(game, 1);
            Tick(game, 2);
        }

        /// <summary>
        /// Tests use the right soft key to pause, to resume, and to go on from a result.
        /// </summary>
        private void RightKey() { Get<MenuItem>(game, "mnuR").PerformClick(); }

        [Test]
        public void Arcade_MatchesScoresClearsStoresAndGoesOn_TimeUpRestartsAtLevelOne()
        {
            // A stored best of 1 is beaten by any cleared board, so the final score must be
            // written back.
            Start(GameRegistry.OPTION_MODE_ARCADE, GameRegistry.HISCORE_ARCADE_S1_KEY, "1");
            XScore score = Unit<XScore>("xscore");

            // Only tiles of the matched image that are no longer closed are counted; exactly two
            // shows that just the opened pair was removed, even if the image has more tiles.
            int image = Units[0].image_alloc_get();
            OpenPair(image);
            int removed = 0;
            for (int i = 0; i < 42; i++)
                if (Units[i].image_alloc_get() == image && Pads[i].self_status_get() != 20) removed++;
            Assert.AreEqual(2, removed);
            Assert.Greater(score.num_up_get(), 0);

            // Pausing also stops the form's timer, and resuming restarts it.
            RightKey();
            Assert.AreEqual(GameMaster.GAMESTATUS_PAUSE, Master.gamestatus_get());
            Assert.IsFalse(Unit<Timer>("timer_ani").Enabled);
            RightKey();
            Assert.AreEqual(GameMaster.GAMESTATUS_PLAY, Master.gamestatus_get());
            Assert.IsTrue(Unit<Timer>("timer_ani").Enabled);

            ClearBoard();
            Assert.AreEqual(GameMaster.GAMESTATUS_FINISH, Master.gamestatus_get());
            XAim aim = Unit<XAim>("xaim");
            Assert.AreEqual(2, score.num_up_times_get(), "bonus pair 19");
            Assert.AreEqual(4, aim.aim_open_max_get(), "bonus pair 20");
            AwaitResult();
            Assert.AreEqual(1, Unit<XPopupNum>("xpopupnum_levelnum").num_get());
            long hit = Unit<XPopupNum>("xpopupnum_hitratenum").num_get();
            long combo = Unit<XPopupNum>("xpopupnum_combohitratenum").num_get();
            long elapsed = Unit<XPopupNum>("xpopupnum_elapsedtimenum").num_get();
            // Recomputes each result figure: the hit rate is 42 * 100 / total opens, so 60 opens
            // give 70; the combo rate is finished combos * 100 / 42; elapsed is the band's elapsed
            // time / 100, within 1.
            Assert.AreEqual(42 * 100 / aim.aim_open_total_get(), hit);
            Assert.AreEqual(aim.aim_combo_finish_get() * 100 / 42, combo);
            Assert.AreEqual(Unit<XTimeBand>("xtimeband_front").elapsed_time_get() / 100, elapsed, 1);
            Assert.AreEqual(Master.extrabonus(elapsed, hit, combo), Unit<XPopupNum>("xpopupnum_extrabonusnum").num_get());
            Assert.AreEqual(score.num_up_get(), score.num_get());
            Assert.AreEqual(score.num_get().ToString(), new GameRegistry().hiscore_arcade_s1);

            // After the right key the game is on level 2, with the score carried in both the
            // master and a new score unit.
            long carried = score.num_get();
            RightKey();
            Assert.AreEqual(2, Master.level_get());
            Assert.AreEqual(carried, Master.score_get());
            Assert.AreEqual(carried, Unit<XScore>("xscore").num_get());

            // Narrowing the band to one pixel lets the countdown end within the 60 ticks; going on
            // after a time-up restarts at level 1 with score 0.
            Tick(game, 2);
            Unit<XTimeBand>("xtimeband_front").frame_w_set(1);
            Tick(game, 60);
            Assert.AreEqual(GameMaster.GAMESTATUS_TIMEUP, Master.gamestatus_get());
            AwaitResult();
            RightKey();
            Assert.AreEqual(1, Master.level_get());
            Assert.AreEqual(0, Master.score_get());
            Assert.AreEqual(GameMaster.GAMESTATUS_PLAY, Master.gamestatus_get());
        }

        [Test]
        public void OpeningMoreThanTheLimitWithoutAMatch_ClosesTheOpenPads()
        {
            // Picks the first four tiles, in index order, whose images all differ. Tile 0 is
            // always picked first, and the slots not yet filled hold 0, so they compare against
            // tile 0, which is harmless.
            Start(GameRegistry.OPTION_MODE_ARCADE, GameRegistry.HISCORE_ARCADE_S1_KEY, "3000");
            int[] picked = new int[4];
            int count = 0;
            for (int i = 0; i < 42 && count < 4; i++)
                if (Array.TrueForAll(picked, p => count == 0 || Array.IndexOf(picked, p) >= count
                    || Units[p].image_alloc_get() != Units[i].image_alloc_get()))
                    picked[count++] = i;
            for (int i = 0; i < 3; i++) Open(picked[i]);
            // Three opened pads without a match stay open at status 21; after the fourth opens and
            // ten ticks pass, all three are closed again and nothing is scored.
            for (int i = 0; i < 3; i++) Assert.AreEqual(21, Pads[picked[i]].self_status_get());
            Open(picked[3]);
            Tick(game, 10);
            for (int i = 0; i < 3; i++) Assert.AreEqual(20, Pads[picked[i]].self_status_get(), "pad " + picked[i]);
            Assert.AreEqual(0, Unit<XScore>("xscore").num_up_get());
        }

        [Test]
        public void TimeUpBeforeAnyOpen_GivesZeroRatesWithoutDividingByZero()
        {
            // Free mode runs out of time before any open, so both rates have no opens to divide by
            // and must come out 0.
            Start(GameRegistry.OPTION_MODE_FREE, GameRegistry.HISCORE_FREE_S1_KEY, "3000");
            Unit<XTimeBand>("xtimeband_front").frame_w_set(1);
            Tick(game, 60);
            AwaitResult();
            Assert.AreEqual(GameMaster.GAMESTATUS_TIMEUP, Master.gamestatus_get());
            Assert.AreEqual(0, Unit<XPopupNum>("xpopupnum_hitratenum").num_get());
            Assert.AreEqual(0, Unit<XPopupNum>("xpopupnum_combohitratenum").num_get());
            Assert.AreEqual(20, Unit<XPopup>("xpopup").self_status_get());
        }

        [Test]
        public void Free_KeepsABetterStoredBest_AndReplaysFromZero()
        {
            // No cleared board reaches 99999999, so the stored best stays; going on in free mode
            // replays level 1 from score 0.
            Start(GameRegistry.OPTION_MODE_FREE, GameRegistry.HISCORE_FREE_S1_KEY, "99999999");
            ClearBoard();
            AwaitResult();
            Assert.Greater(Unit<XScore>("xscore").num_get(), 0);
            Assert.AreEqual("99999999", new GameRegistry().hiscore_free_s1);
            RightKey();
            Assert.AreEqual(1, Master.level_get());
            Assert.AreEqual(0, Master.score_get());
        }
    }
}
