/*
 * Decides at construction whether the game runs as a full or a trial version, using registry
 * values. The constructor reads the owner name from one subkey, and the activation code and
 * remaining play count from the System subkey, writing a default count of 30 when none is stored.
 * It then sets Sys_Version from CheckActive and the count. PlayTimesReduce lowers the count only
 * in memory; sysregistery_commit writes the code and the count back.
 */
namespace Pair_ELNERO
{
    using System;
    using Pair_ELNERO;
    using Pair_ELNERO.Utility;

    public class SysRegistry
    {
        // Const Values
        // Full registry Path
        public const string SUBKEYPATH_OWNER    = @"ControlPanel\\Owner";
        public const string SUBKEYPATH_SYSTEM   = @"Software\\ElriVo\PAIR_ELNERO\System";

        // Registry Key and Values
        public const string SYS_OWNER_KEY         = "Name";
        public const string SYS_ACTIVECODE_KEY    = "ActiveCode";
        public const string SYS_PLAYTIMES_KEY     = "PlayTimes";
        /// <summary>
        /// Default remaining play count, which is also the upper bound: a stored count above 30
        /// counts as exceeded, the same as 0 or below.
        /// </summary>
        public const string SYS_PLAYTIMES_DEF     = "30";

        // System Version (State)
        // 1. Trial Mode Exceed No
        // 2. Trial Mode Exceed Yes
        // 3. User's Full Version 
        public const int SYS_VERSION_NULL         = 0;
        /// <summary>
        /// Every path through the constructor assigns 1, 2 or 3, so SYS_VERSION_NULL is not seen
        /// after construction.
        /// </summary>
        public const int SYS_VERSION_TRIAL_EXCEED_NO   = 1;
        public const int SYS_VERSION_TRIAL_EXCEED_YES  = 2;
        public const int SYS_VERSION_FULL              = 3;

        // Data Type
        public string Sys_Owner;
        public string Sys_ActiveCode;
        /// <summary>
        /// Remaining plays as decimal text. Convert.ToInt32 parses it in the version check and in
        /// PlayTimesReduce, so a non-numeric value throws FormatException there.
        /// </summary>
        public string Sys_Playtimes;
        /// <summary>
        /// Set once by the constructor; later changes to the count through PlayTimesReduce do not
        /// update it.
        /// </summary>
        public int Sys_Version;

        // Method
        // Constructor
        public SysRegistry() 
        {
            URegistery u_registry = new URegistery();

            uint hKeyOwner;
            hKeyOwner = 0;
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyOwner, 
                SysRegistry.SUBKEYPATH_OWNER);
            
            // Owner
            this.Sys_Owner = "" ;
            // The owner name is read but never defaulted, and an empty name makes CheckActive
            // return false.
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyOwner,
                SysRegistry.SYS_OWNER_KEY, ref this.Sys_Owner);

            uint hKeySystem;
            hKeySystem = 0;
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeySystem, 
                SysRegistry.SUBKEYPATH_SYSTEM);

            // Active Code
            this.Sys_ActiveCode = "" ;
            // The activation code gets no default, so an empty code stays empty.
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeySystem, 
                SysRegistry.SYS_ACTIVECODE_KEY, ref this.Sys_ActiveCode);

            // Play Times
            this.Sys_Playtimes = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeySystem, 
                SysRegistry.SYS_PLAYTIMES_KEY, ref this.Sys_Playtimes);

            // Only the play count gets a default, written back as "30". The check that follows
            // then picks the version. Passing CheckActive gives FULL whatever the count. Otherwise
            // a count from 1 to 30, for example "12", gives TRIAL_EXCEED_NO, while "0" or "31"
            // gives TRIAL_EXCEED_YES.
            if (this.Sys_Playtimes == "") 
            {
                this.Sys_Playtimes = SysRegistry.SYS_PLAYTIMES_DEF;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeySystem,
                    SysRegistry.SYS_PLAYTIMES_KEY, this.Sys_Playtimes);
            }

            // System Version check
            if (!this.CheckActive(this.Sys_Owner, this.Sys_ActiveCode)) {
                // still trial version
                if ((Convert.ToInt32(this.Sys_Playtimes) <= 0) ||
                    (Convert.ToInt32(this.Sys_Playtimes) 
                      > Convert.ToInt32(SysRegistry.SYS_PLAYTIMES_DEF))) {
                    
                    // times of playing totals already exceed (or == 0)
                    this.Sys_Version = SysRegistry.SYS_VERSION_TRIAL_EXCEED_YES;
                } else {
                    // playing times count progress
                    this.Sys_Version = SysRegistry.SYS_VERSION_TRIAL_EXCEED_NO;
                }
            } else {
                // activated, full version
                this.Sys_Version = SysRegistry.SYS_VERSION_FULL;
            }

        }

        /// <summary>
        /// Lowers the in-memory count by one, stopping at 0. Nothing is written until
        /// sysregistery_commit, and Sys_Version is not recomputed.
        /// </summary>
        public void PlayTimesReduce() 
        {
            int play_numbers = Convert.ToInt32(this.Sys_Playtimes);

            play_numbers--;
            // Clamps at 0. For example, "1" becomes 0, and "0" becomes -1 and is clamped back to
            // 0, so this method never produces negative text.
            if (play_numbers <= 0) play_numbers=0;

            this.Sys_Playtimes = play_numbers.ToString();
        }

        /// <summary>
        /// Returns true only when both strings are non-empty and the value CalculateDRC writes into
        /// gamma exactly equals active, using C#'s ordinal, case-sensitive string comparison.
        /// </summary>
        public bool CheckActive(string owner, string active)
        {
            // An empty owner or code fails before any calculation. A null argument throws
            // NullReferenceException on .Length.
            if (owner.Length == 0) return false;
            if (active.Length == 0) return false;

            CDRC cdrc = new CDRC();
            string gamma = "";

            // The owner and the expression text are passed as they are, and gamma receives the
            // result through ref.
            cdrc.CalculateDRC(owner, "i 15 * c + key 18 * - 4179 + 3 * i - c " +
                "* key + 1017 + c * key - c - 117 + ~ 2 << 127 * i + key " + 
                "- c * 2712 - ~ i 2 == >>", ref gamma);

            if (gamma == active) return true;

            return false;
        }

        /// <summary>
        /// Writes the activation code and the play count to the System subkey. The owner name is
        /// not written back.
        /// </summary>
        public void sysregistery_commit ()
        {
            URegistery u_registry = new URegistery();

            uint hKeyOption = 0;
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyOption, 
                SysRegistry.SUBKEYPATH_SYSTEM);

            // Active Code
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                SysRegistry.SYS_ACTIVECODE_KEY, 
                this.Sys_ActiveCode);

            // Play Times
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                SysRegistry.SYS_PLAYTIMES_KEY, 
                this.Sys_Playtimes);
        }
        
    }
}
