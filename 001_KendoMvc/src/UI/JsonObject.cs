namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A settings object that writes its client-side options into a dictionary.
    /// </summary>
    public abstract class JsonObject
    {
        /// <summary>
        /// Returns a new dictionary with the options the object has set.
        /// </summary>
        public IDictionary<string, object> ToJson()
        {
            var json = new Dictionary<string, object>();

            Serialize(json);

            return json;
        }

        /// <summary>
        /// Writes the options into the given dictionary.
        /// </summary>
        protected abstract void Serialize(IDictionary<string, object> json);
    }
}
