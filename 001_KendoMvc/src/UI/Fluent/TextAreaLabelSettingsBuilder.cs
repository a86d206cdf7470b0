namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the label of a text area: its content (text or a client handler) and whether it floats.
    /// </summary>
    public class TextAreaLabelSettingsBuilder : IHideObjectMembers
    {
        private readonly TextBoxLabelSettings container;

        public TextAreaLabelSettingsBuilder(TextBoxLabelSettings settings)
        {
            container = settings;
        }

        public TextAreaLabelSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public TextAreaLabelSettingsBuilder ContentHandler(string handler)
        {
            container.ContentHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public TextAreaLabelSettingsBuilder Floating(bool value)
        {
            container.Floating = value;
            return this;
        }
    }
}
