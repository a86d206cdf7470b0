using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class FormItemLabelSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// All setters write into this shared settings object. A property keeps its last assigned
        /// value, and properties that are never set keep the object's own values.
        /// </summary>
        private readonly FormItemLabelSettings container;

        public FormItemLabelSettingsBuilder(FormItemLabelSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="FormItemLabelSettings.Text"/> property.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormItemLabelSettingsBuilder<T> Text(string value)
        {
            // The text is stored as given, and no check is made for null.
            container.Text = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItemLabelSettings.Optional"/> property.
        /// </summary>
        /// <param name="value">The optional flag.</param>
        public FormItemLabelSettingsBuilder<T> Optional(bool value)
        {
            container.Optional = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItemLabelSettings.Encoded"/> property.
        /// </summary>
        /// <param name="value">The encoded flag.</param>
        public FormItemLabelSettingsBuilder<T> Encoded(bool value)
        {
            container.Encoded = value;

            return this;
        }
    }
}
