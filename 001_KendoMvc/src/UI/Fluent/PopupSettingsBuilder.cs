/*
 * Writes the popup's AppendTo, Origin and Position strings onto the settings object passed in, and
 * each call returns the builder so calls chain. The strings are stored as given, with no format
 * check.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures where a list's popup is appended and how it is positioned.
    /// </summary>
    public class PopupSettingsBuilder : IHideObjectMembers
    {
        private readonly PopupSettings settings;

        public PopupSettingsBuilder(PopupSettings settings)
        {
            this.settings = settings;
        }

        public PopupSettingsBuilder AppendTo(string value)
        {
            settings.AppendTo = value;
            return this;
        }

        public PopupSettingsBuilder Origin(string value)
        {
            settings.Origin = value;
            return this;
        }

        public PopupSettingsBuilder Position(string value)
        {
            settings.Position = value;
            return this;
        }
    }
}
