using System;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Raised by MELMEVIOScript when a script cannot be found or copied; callers show its
    /// message.
    /// </summary>
    public class ScriptException : Exception
    {
        public ScriptException(string message)
            : base(message)
        {
        }
    }
}
