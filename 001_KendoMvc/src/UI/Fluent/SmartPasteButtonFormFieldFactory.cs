/*
 * Adds form field entries to the list it wraps, which the button builder passes from the
 * component's FormFields.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the form fields for the Button
    /// </summary>
    public class SmartPasteButtonFormFieldFactory : IHideObjectMembers
    {
        private readonly List<SmartPasteButtonFormField> container;

        public SmartPasteButtonFormFieldFactory(List<SmartPasteButtonFormField> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Every call appends a new, empty field and returns a builder bound to it, so calling Add
        /// twice yields two entries in call order, with no check for duplicate field names.
        /// </summary>
        public virtual SmartPasteButtonFormFieldBuilder Add()
        {
            var item = new SmartPasteButtonFormField();
            container.Add(item);
            return new SmartPasteButtonFormFieldBuilder(item);
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
