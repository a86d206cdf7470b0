namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes the client-side initialization of a widget and serializes its options.
    /// </summary>
    public interface IJavaScriptInitializer
    {
        /// <summary>
        /// Returns the statement that creates the widget named <paramref name="name"/> on the
        /// element(s) matched by <paramref name="selector"/> with the given options.
        /// </summary>
        string Initialize(string selector, string name, IDictionary<string, object> options);

        /// <summary>
        /// Serializes the options as a JavaScript object literal, using <paramref name="quote"/>
        /// to delimit strings.
        /// </summary>
        string Serialize(IDictionary<string, object> options, char quote);
    }
}
