/*
 * Declares a three-string record and a delegate receiving a list of them.
 */
using System.Collections.Generic;

namespace Garranix.Tools.MiteRix
{
    public delegate void SearchContextChangedHandler(List<field> fields);

    public struct field {
        public string Field;
        public string FriendlyName;
        public string Value;
    }
}
