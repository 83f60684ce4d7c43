// Stand-in for the ERP client framework's translated strings (see README).
using System.Collections.Generic;

namespace Ice.Lib
{
    /// <summary>The host's strings for the keys this screen uses.</summary>
    public static class EpiString
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "EventDeregError", "Error removing the event handlers of " },
            { "FSAInstType", "FSA Installation Type" },
            { "UpdatingData", "Updating data..." },
        };

        public static string GetString(string key)
        {
            string text;
            return strings.TryGetValue(key, out text) ? text : key;
        }
    }
}
