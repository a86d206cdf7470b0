namespace Kendo.Mvc.Infrastructure
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The script keys that the licensing script hands to the client. None is made or read here,
    /// so the list is empty and the client-side check stays in force.
    /// </summary>
    public static class Licensing
    {
        public static IEnumerable<string> ScriptKeys
        {
            get { return Array.Empty<string>(); }
        }
    }
}
