/*
 * Reads and writes values in one registry key under the current user's hive, at a path built from
 * an application name and a section. The constructor builds the path and opens or creates the key,
 * and changing AppName or Section rebuilds the path and reopens it. DeleteAllDialogPositions works
 * on the parent application key instead.
 */
using System;
using Microsoft.Win32;

namespace Garranix.Tools.MiteRix
{
  /// <summary>
  /// Wraps one per-user registry key at HKCU\SOFTWARE\Garranix\&lt;AppName&gt;\&lt;Section&gt;.
  /// </summary>
  public class RSDDBTRegSection
  {

    private string FAppName;
    private string FSection;

    public string AppName
    {
      get { return FAppName; }
      set
      {
        FAppName = value;
        SetSubkeyString();
      }
    }

    public string Section
    {
      get { return FSection; }
      set
      {
        FSection = value;
        SetSubkeyString();
      }
    }
    

    private string regKeySectionName;
    private RegistryKey regkeySection;

    private void SetSubkeyString()
    {
      // For example, AppName "MiteRix" and Section "frmMain" give
      // SOFTWARE\Garranix\MiteRix\frmMain.
      regKeySectionName = string.Format(@"SOFTWARE\Garranix\{0}\{1}", FAppName, FSection);
      // A key opened before is swapped for the key of the new name.
      if (regkeySection != null)
      {
        regkeySection.Close();
        regkeySection = Registry.CurrentUser.CreateSubKey(regKeySectionName);
      }
    }

    public RSDDBTRegSection(string appname, string section)
    {
      FAppName = appname;
      FSection = section;
      SetSubkeyString();

      // SetSubkeyString skipped reopening because this field was still null, so the key is first
      // opened here.
      regkeySection = Registry.CurrentUser.CreateSubKey(regKeySectionName);
    }

    public bool SetValue(string valuename, object value)
    {
      bool result = false;
      try
      {
        regkeySection.SetValue(valuename, value);
      }
      finally
      {
        // The finally makes the result true whenever the write returns; an exception from a
        // failing write still propagates.
        result = true;
      }
      return result;

    }

    public object GetValue(string valuename)
    {
      // Returns null when the name does not exist in the key.
      return regkeySection.GetValue(valuename);
    }
    public bool DeleteAllDialogPositions()
    {
      RegistryKey SubRegKey = null;
      string SubRegKeyName = string.Format(@"SOFTWARE\Garranix\{0}", FAppName);
      bool result = true;
      try
      {
        SubRegKey = Registry.CurrentUser.CreateSubKey(SubRegKeyName);
        foreach (string s in SubRegKey.GetSubKeyNames())
        {
          // For example, subkeys frmMain and Options leave only Options; a frm subkey with its own
          // subkeys makes DeleteSubKey throw, and the method returns false.
          if (s.StartsWith("frm"))
          {
            SubRegKey.DeleteSubKey(s);
          }
        }
      }
      catch
      {
        result = false;
      }
      finally
      {
        if (SubRegKey != null)
          SubRegKey.Close();
      }

      return result;
    }
  }
}
