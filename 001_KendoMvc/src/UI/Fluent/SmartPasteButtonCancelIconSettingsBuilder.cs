/*
 * Sets the name and variant of the cancel icon by writing straight into the settings object it was
 * given, which the button builder takes from its CancelIconSettings, and returns itself after each
 * call so calls can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class SmartPasteButtonCancelIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SmartPasteButtonCancelIconSettings container;

        public SmartPasteButtonCancelIconSettingsBuilder(SmartPasteButtonCancelIconSettings settings) {
            container = settings;
        }

        public SmartPasteButtonCancelIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        public SmartPasteButtonCancelIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
