/*
 * Sets the name and variant of the button's main icon by writing into the IconSettings object
 * handed over by the button builder, returning itself after each call so settings can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class SmartPasteButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SmartPasteButtonIconSettings container;

        public SmartPasteButtonIconSettingsBuilder(SmartPasteButtonIconSettings settings) {
            container = settings;
        }

        public SmartPasteButtonIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        public SmartPasteButtonIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
