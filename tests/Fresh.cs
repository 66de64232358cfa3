using System;
using System.IO;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// Gives each test a registry file of its own (the coredll stand-in reads COREDLL_REGISTRY).
    /// </summary>
    public class Fresh
    {
        protected string registry_file;

        [SetUp]
        public void FreshRegistry()
        {
            registry_file = Path.GetTempFileName();
            File.Delete(registry_file);
            Environment.SetEnvironmentVariable("COREDLL_REGISTRY", registry_file);
        }

        [TearDown]
        public void DropRegistry()
        {
            File.Delete(registry_file);
        }

        /// <summary>Stores a value as the program does, under one of its own key paths.</summary>
        protected static void Store(string subkey, string name, string value)
        {
            uint handle = 0;
            URegistery registry = new URegistery();
            registry.LOCAL_MACHINE_RegCreateKeyEx(ref handle, subkey);
            registry.LOCAL_MACHINE_RegSetValueEx(handle, name, value);
        }
    }
}
