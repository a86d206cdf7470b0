namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramEditableSettingsToolMenuButtonBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramEditableSettingsToolMenuButtonBuilder(DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the menu button instance passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        /// Sets the HTML attributes.
        /// </summary>
        /// <param name="value">The HTML attributes.</param>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> HtmlAttributes(object value)
        {
            // Serialized under "attributes", and only when the converted dictionary holds at least
            // one entry.
            Settings.HtmlAttributes = value.ToDictionary();

            return this;
        }

        /// <summary>
        ///  Sets the enable.
        /// </summary>
        /// <param name="value">The enable.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Enable(bool value)
        {
            // Enable is nullable, so an explicit false is still sent, while never calling this
            // leaves "enable" out.
            Settings.Enable = value;

            return this;
        }

        /// <summary>
        ///  Sets the icon.
        /// </summary>
        /// <param name="value">The icon.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            // Stored as given; whether "icon" is written is decided by HasValue at serialization.
            Settings.Icon = value;

            return this;
        }

        /// <summary>
        ///  Sets the id.
        /// </summary>
        /// <param name="value">The id.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            Settings.Id = value;

            return this;
        }

        /// <summary>
        ///  Sets the image url.
        /// </summary>
        /// <param name="value">The image url.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> ImageUrl(string value)
        {
            Settings.ImageUrl = value;

            return this;
        }

        /// <summary>
        ///  Sets the sprite css class.
        /// </summary>
        /// <param name="value">The sprite css class.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> SpriteCssClass(string value)
        {
            // Passed through unchanged; the menu button does no validation on any of its string
            // options.
            Settings.SpriteCssClass = value;

            return this;
        }

        /// <summary>
        ///  Sets the text.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            Settings.Text = value;

            return this;
        }

        /// <summary>
        ///  Sets the url.
        /// </summary>
        /// <param name="value">The url.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Url(string value)
        {
            // Stored as given; "url" is written only if HasValue reports a value.
            Settings.Url = value;

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
