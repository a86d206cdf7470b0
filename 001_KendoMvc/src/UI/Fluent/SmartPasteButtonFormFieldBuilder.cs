/*
 * Fills in one form field entry created by the form field factory: the field name, its type, a
 * description and an optional list of allowed values, with each setter returning this for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class SmartPasteButtonFormFieldBuilder : IHideObjectMembers
    {
        private readonly SmartPasteButtonFormField container;

        public SmartPasteButtonFormFieldBuilder(SmartPasteButtonFormField settings) {
            container = settings;
        }

        public SmartPasteButtonFormFieldBuilder Field(string value) {
            container.Field = value;
            return this;
        }

        public SmartPasteButtonFormFieldBuilder Type(string value) {
            container.Type = value;
            return this;
        }

        public SmartPasteButtonFormFieldBuilder Description(string value) {
            container.Description = value;
            return this;
        }

        /// <summary>
        /// Stores the array reference itself, so later edits to the caller's array show up in the
        /// field; null is stored as given.
        /// </summary>
        public SmartPasteButtonFormFieldBuilder AllowedValues(string[] allowedValues) {
            container.AllowedValues = allowedValues;
            return this;
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
