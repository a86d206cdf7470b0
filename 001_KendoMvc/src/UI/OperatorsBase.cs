/*
 * Base for JSON objects that hold a string-to-string operator table.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public abstract class OperatorsBase : JsonObject
    {
        public IDictionary<string, string> Operators { get; protected set; }

        internal T Clone<T>() where T : OperatorsBase, new()
        {
            var copy = new T();

            // Copying into a new dictionary keeps edits to the clone off this table.
            copy.Operators = new Dictionary<string, string>(Operators);

            return copy;
        }
    }
}
