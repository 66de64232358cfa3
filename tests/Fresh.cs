using System;
using System.IO;
using System.Reflection;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// Gives each test a registry file of its own (the coredll stand-in reads COREDLL_REGISTRY),
    /// and reaches the forms' private parts as the timer and the user would.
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

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>Runs the form's timer handler, as its 1 ms timer would.</summary>
        protected static void Tick(object form, int times)
        {
            for (int i = 0; i < times; i++)
                Call(form, "timer_ani_Tick", null, EventArgs.Empty);
        }

        /// <summary>Presses a key as the form's KeyDown handler keeps it, and lets it act.</summary>
        protected static void Press(object form, System.Windows.Forms.Keys key)
        {
            form.GetType().GetField("keyboard", Any).SetValue(form, new System.Windows.Forms.KeyEventArgs(key));
            Tick(form, 2);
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
