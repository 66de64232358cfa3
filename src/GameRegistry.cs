/*
 * Keeps the game's options and twelve high-score slots as strings that mirror two registry
 * subkeys. Construction opens the Option subkey and reads Mode, Level and Sound, writing a default
 * back for any that come back empty, then closes it. It does the same for six arcade and six
 * free-mode score slots under the Hiscore subkey. The two commit methods later reopen each subkey
 * and write every current field value back, unconditionally. Callers change the public fields
 * between construction and commit, and nothing checks those fields on the way out.
 */
namespace Pair_ELNERO
{
    using System;
    using Pair_ELNERO;

    /// <summary>
    /// Loads game options and high scores from the registry and writes them back.
    /// Every field is a string, so callers convert numbers themselves.
    /// </summary>
    public class GameRegistry
    {
        // Const Values
        // Full registry Path
        public const string SUBKEYPATH_OPTION    = @"Software\ElriVo\PAIR_ELNERO\Option";
        /// <summary>
        /// Both subkeys share one parent path, and they are opened, used and closed separately,
        /// never at the same time.
        /// </summary>
        public const string SUBKEYPATH_HISCORE   = @"Software\ElriVo\PAIR_ELNERO\Hiscore";

        // Registry Key and Values
        public const string OPTION_MODE_KEY          = "Mode";
        /// <summary>
        /// Value names under SUBKEYPATH_OPTION. The constructor and gameregistery_option_commit use
        /// the same three names, so renaming one changes which stored value is found.
        /// </summary>
        public const string OPTION_LEVEL_KEY         = "Level";
        public const string OPTION_SOUND_KEY         = "Sound";
        /// <summary>
        /// Value names under SUBKEYPATH_HISCORE: six ARCADE slots and six FREE slots, each paired
        /// with the hiscore_* field of the same suffix.
        /// </summary>
        public const string HISCORE_ARCADE_S1_KEY    = "ARCADE_S1";
        public const string HISCORE_ARCADE_S2_KEY    = "ARCADE_S2";
        public const string HISCORE_ARCADE_S3_KEY    = "ARCADE_S3";
        public const string HISCORE_ARCADE_S4_KEY    = "ARCADE_S4";
        public const string HISCORE_ARCADE_S5_KEY    = "ARCADE_S5";
        public const string HISCORE_ARCADE_S6_KEY    = "ARCADE_S6"; 
        public const string HISCORE_FREE_S1_KEY      = "FREE_S1";
        public const string HISCORE_FREE_S2_KEY      = "FREE_S2";
        public const string HISCORE_FREE_S3_KEY      = "FREE_S3";
        public const string HISCORE_FREE_S4_KEY      = "FREE_S4";
        public const string HISCORE_FREE_S5_KEY      = "FREE_S5";
        public const string HISCORE_FREE_S6_KEY      = "FREE_S6";

        /// <summary>
        /// Mode codes stored under OPTION_MODE_KEY, with ARCADE written on first run. The same
        /// strings "1" and "2" are also the sound codes, so a value only has meaning next to its
        /// key.
        /// </summary>
        public const string OPTION_MODE_ARCADE   = "1";   
        public const string OPTION_MODE_FREE     = "2";  
        /// <summary>
        /// Level codes "1" to "6" stored under OPTION_LEVEL_KEY. OPTION_LEVEL_1 is written when no
        /// level is stored.
        /// </summary>
        public const string OPTION_LEVEL_1       = "1";   
        public const string OPTION_LEVEL_2       = "2";   
        public const string OPTION_LEVEL_3       = "3";   
        public const string OPTION_LEVEL_4       = "4";   
        public const string OPTION_LEVEL_5       = "5";   
        public const string OPTION_LEVEL_6       = "6";   
        /// <summary>
        /// Sound codes stored under OPTION_SOUND_KEY, with ON as the first-run default.
        /// </summary>
        public const string OPTION_SOUND_ON      = "1";   
        public const string OPTION_SOUND_OFF     = "2";   

        // Data Type
        public string Option_Mode;
        /// <summary>
        /// Option fields hold the raw stored strings, for example Option_Level "3". They are not
        /// checked against the OPTION_* constants when read; only an empty value is replaced.
        /// </summary>
        public string Option_Level;
        public string Option_Sound;
        /// <summary>
        /// Score fields hold decimal text such as "6000". Whoever compares scores must parse them,
        /// and a non-numeric stored value is kept exactly as read.
        /// </summary>
        public string hiscore_arcade_s1;
        public string hiscore_arcade_s2;
        public string hiscore_arcade_s3;    
        public string hiscore_arcade_s4;  
        public string hiscore_arcade_s5;  
        public string hiscore_arcade_s6;  
        /// <summary>
        /// Free-mode slots each start at 3000, unlike the arcade slots, which rise by 3000 per
        /// slot.
        /// </summary>
        public string hiscore_free_s1;  
        public string hiscore_free_s2;  
        public string hiscore_free_s3;   
        public string hiscore_free_s4;  
        public string hiscore_free_s5;  
        public string hiscore_free_s6;  
        
        // Method
        // Constructor
        public GameRegistry() 
        {
            // Each method creates its own URegistery, so no registry object or handle outlives the
            // call.
            URegistery u_registry = new URegistery();

            // Handle for the Option subkey. It starts at 0, is filled through the ref argument
            // below, and is closed at the end of the option block.
            uint hKeyOption;
                
            // Option ////////////////////////////////////////////
            hKeyOption = 0;
            // Obtains the SUBKEYPATH_OPTION handle through the ref argument; every query and set
            // in this block passes that handle.
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyOption, 
                GameRegistry.SUBKEYPATH_OPTION);
            
            // MODE
            this.Option_Mode = "" ;
            // The field is preset to "" so that, if the query leaves it untouched, the test below
            // sees an empty value.
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyOption,
                GameRegistry.OPTION_MODE_KEY, ref this.Option_Mode);

            // An empty mode is replaced by the default both in the field and in the registry, so
            // the next run reads "1" instead of defaulting again.
            if (this.Option_Mode == "") 
            {
                this.Option_Mode = GameRegistry.OPTION_MODE_ARCADE;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                    GameRegistry.OPTION_MODE_KEY, this.Option_Mode);
            }

            // LEVEL
            this.Option_Level = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyOption, 
                GameRegistry.OPTION_LEVEL_KEY, ref this.Option_Level);

            // Same read-or-default step as Mode: a missing level becomes "1" in memory and in the
            // registry.
            if (this.Option_Level == "") 
            {
                this.Option_Level = GameRegistry.OPTION_LEVEL_1;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                    GameRegistry.OPTION_LEVEL_KEY, this.Option_Level);
            }

            // SOUND
            this.Option_Sound = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyOption, 
                GameRegistry.OPTION_SOUND_KEY, ref this.Option_Sound);

            // Sound follows the same rule, defaulting to OPTION_SOUND_ON.
            if (this.Option_Sound == "") 
            {
                this.Option_Sound = GameRegistry.OPTION_SOUND_ON;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                    GameRegistry.OPTION_SOUND_KEY, this.Option_Sound);
            }

            // Closes the option handle before a second handle is taken for the score subkey.
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyOption);

            // Hiscore ////////////////////////////////////////////
            uint hKeyHiscore = 0;
            // Second handle, for SUBKEYPATH_HISCORE, shared by all twelve score slots below.
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyHiscore, 
                GameRegistry.SUBKEYPATH_HISCORE);

            // ARCADE_S1
            this.hiscore_arcade_s1 = "" ;
            // Each slot repeats the preset, query and default-if-empty pattern used for the
            // options.
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S1_KEY, ref this.hiscore_arcade_s1);
            if (this.hiscore_arcade_s1 == "" ) 
            {
                // Arcade defaults grow by 3000 per slot: S1 3000, S2 6000, and so on up to S6
                // 18000.
                this.hiscore_arcade_s1 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S1_KEY, this.hiscore_arcade_s1);
            }

            // ARCADE_S2
            this.hiscore_arcade_s2 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S2_KEY, ref this.hiscore_arcade_s2);
            if (this.hiscore_arcade_s2 == "" ) 
            {
                // Second arcade default, 2 × 3000.
                this.hiscore_arcade_s2 = "6000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S2_KEY, this.hiscore_arcade_s2);
            }

            // ARCADE_S3
            this.hiscore_arcade_s3 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S3_KEY, ref this.hiscore_arcade_s3);
            if (this.hiscore_arcade_s3 == "" ) 
            {
                this.hiscore_arcade_s3 = "9000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S3_KEY, this.hiscore_arcade_s3);
            }

            // ARCADE_S4
            this.hiscore_arcade_s4 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S4_KEY, ref this.hiscore_arcade_s4);
            if (this.hiscore_arcade_s4 == "" ) 
            {
                this.hiscore_arcade_s4 = "12000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S4_KEY, this.hiscore_arcade_s4);
            }

            // ARCADE_S5
            this.hiscore_arcade_s5 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S5_KEY, ref this.hiscore_arcade_s5);
            if (this.hiscore_arcade_s5 == "" ) 
            {
                this.hiscore_arcade_s5 = "15000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S5_KEY, this.hiscore_arcade_s5);
            }

            // ARCADE_S6
            this.hiscore_arcade_s6 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_ARCADE_S6_KEY, ref this.hiscore_arcade_s6);
            if (this.hiscore_arcade_s6 == "" ) 
            {
                // Last arcade default, 6 × 3000 = 18000.
                this.hiscore_arcade_s6 = "18000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_ARCADE_S6_KEY, this.hiscore_arcade_s6);
            }

            // FREE_S1
            this.hiscore_free_s1 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S1_KEY, ref this.hiscore_free_s1);
            if (this.hiscore_free_s1 == "" ) 
            {
                // Every free-mode slot defaults to the same 3000, so S1 to S6 start equal.
                this.hiscore_free_s1 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S1_KEY, this.hiscore_free_s1);
            }

            // FREE_S2
            this.hiscore_free_s2 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S2_KEY, ref this.hiscore_free_s2);
            if (this.hiscore_free_s2 == "" ) 
            {
                this.hiscore_free_s2 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S2_KEY, this.hiscore_free_s2);
            }

            // FREE_S3
            this.hiscore_free_s3 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S3_KEY, ref this.hiscore_free_s3);
            if (this.hiscore_free_s3 == "" ) 
            {
                this.hiscore_free_s3 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S3_KEY, this.hiscore_free_s3);
            }

            // FREE_S4
            this.hiscore_free_s4 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S4_KEY, ref this.hiscore_free_s4);
            if (this.hiscore_free_s4 == "" ) 
            {
                this.hiscore_free_s4 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S4_KEY, this.hiscore_free_s4);
            }

            // FREE_S5
            this.hiscore_free_s5 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S5_KEY, ref this.hiscore_free_s5);
            if (this.hiscore_free_s5 == "" ) 
            {
                this.hiscore_free_s5 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S5_KEY, this.hiscore_free_s5);
            }

            // FREE_S6
            this.hiscore_free_s6 = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyHiscore, 
                GameRegistry.HISCORE_FREE_S6_KEY, ref this.hiscore_free_s6);
            if (this.hiscore_free_s6 == "" ) 
            {
                this.hiscore_free_s6 = "3000";
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                    GameRegistry.HISCORE_FREE_S6_KEY, this.hiscore_free_s6);
            }
            // Closes the score handle, so the constructor leaves no handle from this class open.
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyHiscore);
        }
        
        // Update Option to Registry
        public void gameregistery_option_commit ()
        {
            // Writes all three option fields back in one pass, whatever their values.
            URegistery u_registry = new URegistery();

            uint hKeyOption = 0;
            // Reopens SUBKEYPATH_OPTION for this call only, because the constructor already closed
            // its handle.
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyOption, 
                GameRegistry.SUBKEYPATH_OPTION);
            // There is no empty check here. An Option field set to "" is stored as "", and the
            // next GameRegistry construction replaces it with the default.
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                GameRegistry.OPTION_MODE_KEY, 
                this.Option_Mode);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                GameRegistry.OPTION_LEVEL_KEY, 
                this.Option_Level);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyOption,
                GameRegistry.OPTION_SOUND_KEY, 
                this.Option_Sound);
            // Closes this call's handle after the three writes.
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyOption);
        }
        /// <summary>
        /// Writes all twelve score fields back to SUBKEYPATH_HISCORE. Callers update the fields
        /// first, then call this once.
        /// </summary>
        public void gameregistery_hiscore_commit ()
        {
            URegistery u_registry = new URegistery();

            uint hKeyHiscore = 0;
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyHiscore, 
                GameRegistry.SUBKEYPATH_HISCORE);
            // Writes follow the order the constructor reads in. Each write is independent of the
            // others.
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S1_KEY, 
                this.hiscore_arcade_s1);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S2_KEY, 
                this.hiscore_arcade_s2);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S3_KEY, 
                this.hiscore_arcade_s3);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S4_KEY, 
                this.hiscore_arcade_s4);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S5_KEY, 
                this.hiscore_arcade_s5);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_ARCADE_S6_KEY, 
                this.hiscore_arcade_s6);
            // Free-mode slots are written after the arcade ones, using the same handle.
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S1_KEY, 
                this.hiscore_free_s1);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S2_KEY,
                this.hiscore_free_s2);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S3_KEY,
                this.hiscore_free_s3);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S4_KEY,
                this.hiscore_free_s4);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S5_KEY,
                this.hiscore_free_s5);
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyHiscore,
                GameRegistry.HISCORE_FREE_S6_KEY,
                this.hiscore_free_s6);
            // Closes the score handle opened at the top of this method.
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyHiscore);

            
        }
        
    }
}
