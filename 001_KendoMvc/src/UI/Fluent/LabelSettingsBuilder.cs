/*
 * Writes a label's text, and whether it floats, onto a LabelSettings instance held by reference;
 * each method returns the builder so both can be set in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the floating or plain label of an input.
    /// </summary>
    public class LabelSettingsBuilder : IHideObjectMembers
    {
        private readonly LabelSettings settings;

        public LabelSettingsBuilder(LabelSettings settings)
        {
            this.settings = settings;
        }

        public LabelSettingsBuilder Content(string value)
        {
            settings.Content = value;
            return this;
        }

        public LabelSettingsBuilder Floating(bool value)
        {
            settings.Floating = value;
            return this;
        }
    }
}
