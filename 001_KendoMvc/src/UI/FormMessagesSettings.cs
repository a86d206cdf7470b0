/*
 * Writes the form's button texts and its optional-field marker, keeping only the texts that are
 * set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of a form: its buttons and the optional-field marker.
    /// </summary>
    public class FormMessagesSettings : JsonObject
    {
        public string Clear { get; set; }

        public string Optional { get; set; }

        public string SmartPaste { get; set; }

        public string Submit { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each text is checked with HasValue, so a text that is not set adds no key. With none
            // set, the result is empty and Form leaves the messages key out.
            if (Clear.HasValue())
            {
                json["clear"] = Clear;
            }

            if (Optional.HasValue())
            {
                json["optional"] = Optional;
            }

            if (SmartPaste.HasValue())
            {
                json["smartPaste"] = SmartPaste;
            }

            if (Submit.HasValue())
            {
                json["submit"] = Submit;
            }
        }
    }
}
