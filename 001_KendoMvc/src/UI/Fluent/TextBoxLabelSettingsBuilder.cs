namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the label of a text box: its content (text or a client handler) and whether it floats.
    /// </summary>
    public class TextBoxLabelSettingsBuilder<T> : IHideObjectMembers
    {
        private readonly TextBoxLabelSettings<T> container;

        public TextBoxLabelSettingsBuilder(TextBoxLabelSettings<T> settings)
        {
            container = settings;
        }

        public TextBoxLabelSettingsBuilder<T> Content(string value)
        {
            container.Content = value;
            return this;
        }

        public TextBoxLabelSettingsBuilder<T> ContentHandler(string handler)
        {
            container.ContentHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public TextBoxLabelSettingsBuilder<T> Floating(bool value)
        {
            container.Floating = value;
            return this;
        }
    }
}
