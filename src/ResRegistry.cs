/*
 * Loads the language and style names from the Resouce registry subkey, writing "DEFAULT" for
 * either one when it is empty, and writes both back on commit. The constructor and
 * resregistery_commit each open their own handle and close it before returning.
 */
namespace Pair_ELNERO
{
    using System;

    public class ResRegistry
    {
        // Const Values
        // Full registry Path
        public const string SUBKEYPATH_RES       = @"Software\ElriVo\PAIR_ELNERO\Resouce";

        // Registry Key and Values
        public const string RES_LANG_KEY         = "Lang";
        public const string RES_STYLE_KEY        = "Style";
        /// <summary>
        /// Both defaults are the literal text "DEFAULT", which is stored like any other name rather
        /// than left blank.
        /// </summary>
        public const string RES_LANG_DEF         = "DEFAULT";   
        public const string RES_STYLE_DEF        = "DEFAULT";    

        // Data Type
        public string Res_Lang;
        /// <summary>
        /// Res_Lang and Res_Style keep whatever string was stored; the constructor replaces only
        /// empty ones.
        /// </summary>
        public string Res_Style;

        // Method
        // Constructor
        public ResRegistry() 
        {
            URegistery u_registry = new URegistery();

            uint hKeyresource;
            hKeyresource = 0;
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyresource, 
                ResRegistry.SUBKEYPATH_RES);
            
            // Lang
            this.Res_Lang = "" ;
            // The "" preset lets the empty test below catch a value the query did not fill.
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyresource,
                ResRegistry.RES_LANG_KEY, ref this.Res_Lang);

            if (this.Res_Lang == "") 
            {
                this.Res_Lang = ResRegistry.RES_LANG_DEF;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyresource,
                    ResRegistry.RES_LANG_KEY, this.Res_Lang);
            }

            // Style
            this.Res_Style = "" ;
            u_registry.LOCAL_MACHINE_RegQueryValueEx(hKeyresource, 
                ResRegistry.RES_STYLE_KEY, ref this.Res_Style);

            // Same rule for style: an empty value becomes RES_STYLE_DEF in the field and in the
            // registry.
            if (this.Res_Style == "") 
            {
                this.Res_Style = ResRegistry.RES_STYLE_DEF;
                u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyresource,
                    ResRegistry.RES_STYLE_KEY, this.Res_Style);
            }
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyresource);
        }
        
        // Update Data to Registry
        public void resregistery_commit ()
        {
            URegistery u_registry = new URegistery();

            uint hKeyresource = 0;
            // A fresh handle is taken here because the constructor closed its own.
            u_registry.LOCAL_MACHINE_RegCreateKeyEx(ref hKeyresource, 
                ResRegistry.SUBKEYPATH_RES);

            // Lang
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyresource,
                ResRegistry.RES_LANG_KEY, 
                this.Res_Lang);

            // Style
            u_registry.LOCAL_MACHINE_RegSetValueEx(hKeyresource,
                ResRegistry.RES_STYLE_KEY, 
                this.Res_Style);
            // Both values are written unconditionally, so an empty field is stored empty until the
            // next construction restores the default.
            u_registry.LOCAL_MACHINE_RegCloseKey(hKeyresource);
        }
    }
}
