using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Garranix.Tools.MiteRix;
using Microsoft.Win32;

namespace Garranix.Tests
{
    /// <summary>
    /// A MiteRix session as Program starts it: the process's exe is MiteRix.exe (its scripts lie
    /// beside it) and the settings hold their defaults (the stand-ins' logins), no Windows
    /// auto-connect. Dispose puts back the arguments, settings and MiteRix registry keys it found.
    /// </summary>
    public abstract class MiteRixSession : IDisposable
    {
        protected const string AppKey = @"SOFTWARE\Garranix\MiteRix";
        protected static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(frmMain).Assembly
            .GetType("MiteRix.Properties.Settings").GetProperty("Default").GetValue(null);
        private readonly bool garranixBefore;
        private readonly Dictionary<string, Dictionary<string, object>> keysBefore;
        private readonly string[] args = Environment.GetCommandLineArgs();

        /// <summary>Mono's embedding call that sets the process arguments Application.StartupPath reads.</summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        protected MiteRixSession()
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Garranix"))
                garranixBefore = k != null;
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(AppKey))
                keysBefore = k == null ? null : k.GetSubKeyNames().ToDictionary(s => s, s =>
                {
                    using (RegistryKey sk = k.OpenSubKey(s))
                        return sk.GetValueNames().ToDictionary(v => v, v => sk.GetValue(v));
                });
            string[] asMiteRix = (string[])args.Clone();
            asMiteRix[0] = typeof(frmMain).Assembly.Location;
            mono_runtime_set_main_args(asMiteRix.Length, asMiteRix);
            foreach (SettingsProperty p in Settings.Properties)
                Settings[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
            Settings["WinAutoConnect"] = false;
        }

        protected static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Runs one of the form's event handlers as a click on its control would.</summary>
        protected static void Click(frmMain form, string handler)
        {
            typeof(frmMain).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public void Dispose()
        {
            mono_runtime_set_main_args(args.Length, args);
            // Mono's print status window stays among the open forms, hidden.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PrintingDialog").ToList())
                f.Dispose();
            Settings.Reload();
            Registry.CurrentUser.DeleteSubKeyTree(garranixBefore ? AppKey : @"SOFTWARE\Garranix", false);
            if (keysBefore != null)
                foreach (var s in keysBefore)
                    using (RegistryKey k = Registry.CurrentUser.CreateSubKey(AppKey + @"\" + s.Key))
                        foreach (var v in s.Value)
                            k.SetValue(v.Key, v.Value);
        }
    }
}
