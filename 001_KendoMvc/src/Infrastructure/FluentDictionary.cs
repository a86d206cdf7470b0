namespace Kendo.Mvc.Infrastructure
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Adds entries to a dictionary in a chain, each one optionally only when its condition holds.
    /// </summary>
    public class FluentDictionary
    {
        private readonly IDictionary<string, object> dictionary;

        private FluentDictionary(IDictionary<string, object> dictionary)
        {
            this.dictionary = dictionary;
        }

        public static FluentDictionary For(IDictionary<string, object> dictionary)
        {
            return new FluentDictionary(dictionary);
        }

        /// <summary>
        /// Sets the entry, replacing a previous value of the key.
        /// </summary>
        public FluentDictionary Add<T>(string key, T value)
        {
            dictionary[key] = value;

            return this;
        }

        /// <summary>
        /// Sets the entry only when the condition returns true.
        /// </summary>
        public FluentDictionary Add<T>(string key, T value, Func<bool> condition)
        {
            if (condition())
            {
                dictionary[key] = value;
            }

            return this;
        }
    }
}
