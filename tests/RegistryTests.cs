/*
 * Checks the registry classes against the registry file each test starts without. Constructing
 * GameRegistry or SysRegistry on a missing file writes the defaults, which are then read back,
 * changed, committed, and read again through a new instance.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// The program's registry classes, through the coredll stand-in and its file.
    /// </summary>
    [TestFixture]
    public class RegistryTests : Fresh
    {
        [Test]
        public void GameRegistry_StoresDefaults_AndReadsBackWhatItCommitted()
        {
            // With no file, the options default to "1", the arcade bests rise by 3000 per level
            // from 3000 to 18000, and free level 1 starts at 3000; the defaults are written into
            // the file as name=value text.
            GameRegistry first = new GameRegistry();
            Assert.AreEqual("1", first.Option_Mode);
            Assert.AreEqual("1", first.Option_Level);
            Assert.AreEqual("1", first.Option_Sound);
            Assert.AreEqual(new[] { "3000", "6000", "9000", "12000", "15000", "18000", "3000" },
                new[] { first.hiscore_arcade_s1, first.hiscore_arcade_s2, first.hiscore_arcade_s3,
                    first.hiscore_arcade_s4, first.hiscore_arcade_s5, first.hiscore_arcade_s6, first.hiscore_free_s1 });
            StringAssert.Contains("ARCADE_S6=18000", File.ReadAllText(registry_file));

            // Options and high scores are committed by separate calls; a new instance sees both,
            // and arcade level 6, never changed, keeps its default.
            first.Option_Mode = GameRegistry.OPTION_MODE_FREE;
            first.Option_Level = GameRegistry.OPTION_LEVEL_5;
            first.Option_Sound = GameRegistry.OPTION_SOUND_OFF;
            first.gameregistery_option_commit();
            first.hiscore_free_s5 = "123456";
            first.gameregistery_hiscore_commit();

            GameRegistry again = new GameRegistry();
            Assert.AreEqual("2", again.Option_Mode);
            Assert.AreEqual("5", again.Option_Level);
            Assert.AreEqual("2", again.Option_Sound);
            Assert.AreEqual("123456", again.hiscore_free_s5);
            Assert.AreEqual("18000", again.hiscore_arcade_s6);
        }

        [Test]
        public void SysRegistry_StartsTrialAt30_StoresOneLess_AndExceedsAtZero()
        {
            // The trial starts at 30 plays, and one reduce plus commit leaves 29 for the next
            // instance; a stored 0 makes a new instance report the trial as exceeded.
            SysRegistry sys = new SysRegistry();
            Assert.AreEqual("30", sys.Sys_Playtimes);
            Assert.AreEqual(SysRegistry.SYS_VERSION_TRIAL_EXCEED_NO, sys.Sys_Version);
            sys.PlayTimesReduce();
            sys.sysregistery_commit();
            Assert.AreEqual("29", new SysRegistry().Sys_Playtimes);

            Store(SysRegistry.SUBKEYPATH_SYSTEM, SysRegistry.SYS_PLAYTIMES_KEY, "0");
            Assert.AreEqual(SysRegistry.SYS_VERSION_TRIAL_EXCEED_YES, new SysRegistry().Sys_Version);
        }
    }
}
