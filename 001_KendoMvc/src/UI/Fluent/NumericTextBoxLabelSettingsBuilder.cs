/*
 * Fluent builder that writes label options into the NumericTextBoxLabelSettings given to its
 * constructor; each setter changes that shared object and returns the builder for chaining, so a
 * later call overwrites an earlier value.
 */
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class NumericTextBoxLabelSettingsBuilder
        : IHideObjectMembers
    {
        private readonly NumericTextBoxLabelSettings container;

        public NumericTextBoxLabelSettingsBuilder(NumericTextBoxLabelSettings settings)
        {
            container = settings;
        }

        public NumericTextBoxLabelSettingsBuilder Content(string value)
        {
            // ContentHandler is not cleared here, so a content string and a handler can both end
            // up set.
            container.Content = value;

            return this;
        }

        public NumericTextBoxLabelSettingsBuilder ContentHandler(string handler)
        {
            container.ContentHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public NumericTextBoxLabelSettingsBuilder Floating(bool value)
        {
            container.Floating = value;

            return this;
        }

        /// <summary>
        /// The unqualified GetType call resolves to object.GetType, not to this explicit interface
        /// member, so it does not recurse.
        /// </summary>
        System.Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
