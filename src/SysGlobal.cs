namespace Pair_ELNERO
{
    using System;
    
    /// <summary>
    /// Fixed identity, caption and version numbers, here version 1.5.
    /// </summary>
    public class SysGlobal
    {
        // System Indenty
	    public const string gcsSysVerIden = "PAIR_ELNERO";
        
        // System Caption
        public const string gcsSysVerCapt = "Mini Pair";
        
        // System Version Major
        public const int gcsSysVerNumA = 1;
        
        // System Version Minor
        public const int gcsSysVerNumB = 5;

        // Constructor
        public SysGlobal()
        {
        }
    }
    
}
