/*
 * Checks units' rules without any form, constructing each unit directly. Each unit is driven the
 * way the forms' timer drives it: directive_receive hands it a directive, and each
 * directive_time_run call is one time step.
 */
using System;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// Rules of the program's units that need no screen.
    /// </summary>
    [TestFixture]
    public class RuleTests : Fresh
    {
        [Test]
        public void Deal_GivesEvenCountsAtEveryLevel_AndKeepsBonusPairs()
        {
            // One tile deals every level in turn, so each deal after the first is a second call.
            XUnit unit = new XUnit(0, 0, 19, 19);
            // The count array has 22 slots so images 1 to 21 index it directly; every image must
            // be dealt an even number of times, and bonus images 19 to 21 exactly once as a pair.
            for (int level = 1; level <= 6; level++)
            {
                int[] dealt = unit.alloc_rand_make(level);
                Assert.AreEqual(42, dealt.Length);
                int[] count = new int[22];
                foreach (int image in dealt)
                {
                    Assert.That(image, Is.InRange(1, 21), "level " + level);
                    count[image]++;
                }
                for (int image = 1; image <= 21; image++)
                    Assert.AreEqual(0, count[image] % 2, "image " + image + " at level " + level);
                for (int bonus = 19; bonus <= 21; bonus++)
                    Assert.AreEqual(2, count[bonus], "bonus " + bonus + " at level " + level);
            }
        }

        /// <summary>
        /// One call receives the directive and runs one time step, so each move is complete when it
        /// returns.
        /// </summary>
        private static void Step(XMainSele sele, int directive)
        {
            sele.directive_receive(directive);
            sele.directive_time_run();
        }

        [Test]
        public void MainSelector_MovesAndWrapsBetweenFiveEntries()
        {
            // The selector starts at y 63 and moves 19 per entry. Up from entry 1 wraps to 5, and
            // down from 5 wraps back to 1 at y 63. Four downs then reach entry 5 at y 63 + 76 =
            // 139. Selecting shows the select status for one step, then keep.
            XMainSele sele = new XMainSele(50, 63, 14, 17);
            Step(sele, XMainSele.DIRECTIVE_INIT);
            Assert.AreEqual(1, sele.sele_at_xmaincaption_get());
            Step(sele, XMainSele.DIRECTIVE_GO_U);
            Assert.AreEqual(5, sele.sele_at_xmaincaption_get());
            Assert.AreEqual(XMainSele.SELF_STATUS_MOVE, sele.self_status_get());
            Step(sele, XMainSele.DIRECTIVE_GO_D);
            Assert.AreEqual(1, sele.sele_at_xmaincaption_get());
            Assert.AreEqual(63, sele.frame_y_get());
            for (int i = 0; i < 4; i++)
                Step(sele, XMainSele.DIRECTIVE_GO_D);
            Assert.AreEqual(5, sele.sele_at_xmaincaption_get());
            Assert.AreEqual(63 + 4 * 19, sele.frame_y_get());
            Step(sele, XMainSele.DIRECTIVE_SELE);
            Assert.AreEqual(XMainSele.SELF_STATUS_SELE, sele.self_status_get());
            sele.directive_time_run();
            Assert.AreEqual(XMainSele.SELF_STATUS_KEEP, sele.self_status_get());
        }

        [Test]
        public void ExtraBonus_SumsTenthsOfTimeLeftHitRateAndComboRate()
        {
            // Both cases fit tenths of (200 minus elapsed), of the hit rate and of the combo rate,
            // each truncated and summed, times 100: 15 + 8 + 1 for 50, 85 and 12, and -5 + 10 + 0
            // for 250, 100 and 0.
            GameMaster master = new GameMaster();
            Assert.AreEqual((15 + 8 + 1) * 100, master.extrabonus(50, 85, 12));
            Assert.AreEqual((-5 + 10 + 0) * 100, master.extrabonus(250, 100, 0));
        }

        [Test]
        public void TimeBand_ShrinksOnePixelPer50Ticks_AndFinishes()
        {
            // At level 1 the two-pixel band loses one pixel after 50 steps and finishes after 100.
            // Status and directive both return to 0, and elapsed time counts one per step.
            XTimeBand band = new XTimeBand(17, 1, 2, 11);
            band.leveltime_max_set_bylevel(1);
            band.directive_receive(XTimeBand.DIRECTIVE_COUNTDOWN);
            for (int i = 0; i < 50; i++) band.directive_time_run();
            Assert.AreEqual(1, band.frame_w_get());
            Assert.AreEqual(XTimeBand.SELF_STATUS_COUNTDOWN, band.self_status_get());
            for (int i = 0; i < 50; i++) band.directive_time_run();
            Assert.AreEqual(0, band.self_status_get());
            Assert.AreEqual(0, band.directive_get());
            Assert.AreEqual(100, band.elapsed_time_get());
        }

        [Test]
        public void CheckActive_RefusesAnEmptyOwnerOrCode()
        {
            // Either an empty owner or an empty code is refused.
            SysRegistry sys = new SysRegistry();
            Assert.IsFalse(sys.CheckActive("", "12345"));
            Assert.IsFalse(sys.CheckActive("Jane Doe", ""));
        }
    }
}
