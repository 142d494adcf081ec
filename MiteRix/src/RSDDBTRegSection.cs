/*
 * Keeps one current-user registry key open for an application and section pair. SetValue and
 * GetValue work on that open key. Setting AppName or Section rebuilds the path and reopens the
 * key. DeleteAllDialogPositions works on the application key instead, removing its subkeys whose
 * names begin with "frm".
 */
using System;
using Microsoft.Win32;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Per-user settings stored under HKCU\SOFTWARE\Garranix\&lt;AppName&gt;\&lt;Section&gt;.
    /// </summary>
    public class RSDDBTRegSection
    {
        private string FAppName;
        private string FSection;
        private string regKeySectionName;
        /// <summary>
        /// Null until the constructor creates the key; SetSubkeyString replaces it only after that.
        /// </summary>
        private RegistryKey regkeySection;

        public string AppName
        {
            get
            {
                return FAppName;
            }
            set
            {
                FAppName = value;
                // The path string is rebuilt and regkeySection opened on it.
                SetSubkeyString();
            }
        }

        public string Section
        {
            get
            {
                return FSection;
            }
            set
            {
                FSection = value;
                SetSubkeyString();
            }
        }

        /// <summary>
        /// When the constructor calls this, regkeySection is still null, so only the path is built
        /// here.
        /// </summary>
        private void SetSubkeyString()
        {
            regKeySectionName = string.Format(@"SOFTWARE\Garranix\{0}\{1}", FAppName, FSection);
            // A key opened before is swapped for the key of the new name.
            if (regkeySection != null)
            {
                regkeySection.Close();
                regkeySection = Registry.CurrentUser.CreateSubKey(regKeySectionName);
            }
        }

        public RSDDBTRegSection(string appname,  string section)
        {
            FAppName = appname;
            FSection = section;
            SetSubkeyString();

            // CreateSubKey opens the key, creating it and any missing parents if needed.
            regkeySection = Registry.CurrentUser.CreateSubKey(regKeySectionName);   
        }

        /// <summary>
        /// Returns true when the write succeeds; if it throws, the exception still reaches the
        /// caller.
        /// </summary>
        public bool SetValue(string valuename, object value)
        {
            bool cont = false;

            try
            {
                regkeySection.SetValue(valuename, value);
            }
            finally
            {
                cont = true;
            }

            return cont;
        }

        /// <summary>
        /// The standard GetValue returns null when the name is absent.
        /// </summary>
        public object GetValue(string valuename)
        {
            return regkeySection.GetValue(valuename);
        }

        public bool DeleteAllDialogPositions()
        {
            RegistryKey currentUserRegKey = null;
            string regKey = string.Format(@"SOFTWARE\Garranix\{0}", FAppName);
            bool cont = true;

            try
            {
                currentUserRegKey = Registry.CurrentUser.CreateSubKey(regKey);
                // If a matched subkey has subkeys of its own, DeleteSubKey throws. The method then
                // returns false, and subkeys deleted before that point stay deleted.
                foreach (string strSubkeyName in currentUserRegKey.GetSubKeyNames())
                {
                    if (strSubkeyName.StartsWith("frm"))
                    {
                        currentUserRegKey.DeleteSubKey(strSubkeyName);
                    }
                }
            }
            catch
            {
                cont = false;
            }
            finally
            {
                if (currentUserRegKey != null)
                {
                    currentUserRegKey.Close();
                }
            }

            return cont;
        }
    }
}
