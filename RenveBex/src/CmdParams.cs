using System;
using System.Collections.Generic;

namespace Garranix.Tools
{
  /// <summary>
  /// Command-line arguments of the form /name:value, looked up by name without regard to case.
  /// </summary>
  public class CmdParams
  {
    private Dictionary<string, string> f_params = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public CmdParams(string[] args)
    {
      foreach (string arg in args)
      {
        if (!arg.StartsWith("/"))
          continue;
        int colon = arg.IndexOf(':');
        if (colon < 0)
          f_params[arg.Substring(1)] = String.Empty;
        else
          f_params[arg.Substring(1, colon - 1)] = arg.Substring(colon + 1);
      }
    }

    /// <summary>
    /// Number of arguments parsed.
    /// </summary>
    public int Count
    {
      get { return f_params.Count; }
    }

    /// <summary>
    /// The value given for the name, String.Empty when nothing follows the colon, null when the
    /// name was not given.
    /// </summary>
    public string this[string name]
    {
      get
      {
        string value;
        return f_params.TryGetValue(name, out value) ? value : null;
      }
    }
  }
}
