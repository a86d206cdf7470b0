namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramEditableSettingsToolBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramEditableSettingsToolBuilder(DiagramEditableSettingsTool<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into this instance, so the settings object passed
            // in holds the configured tool.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the name.
        /// </summary>
        /// <param name="value">The name.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Name(string value)
        {
            Settings.Name = value;

            return this;
        }

        /// <summary>
        ///  Sets the step.
        /// </summary>
        /// <param name="value">The step.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Step(double value)
        {
            // Step is nullable in the settings, so "step" is sent only after this has been called.
            Settings.Step = value;

            return this;
        }

        /// <summary>
        /// Sets the HTML attributes.
        /// </summary>
        /// <param name="value">The HTML attributes.</param>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> HtmlAttributes(object value)
        {
            // The converted pairs go out under the "attributes" key, and only when the result
            // holds at least one entry.
            Settings.HtmlAttributes = value.ToDictionary();

            return this;
        }

        /// <summary>
        ///  Configures the client-side handler that will be invoked when the Tool is clicked.
        /// </summary>
        /// <param name="clickHandler">The JavaScript that will be invoked.</param>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Click(string clickHandler)
        {
            // The handler must be a non-empty client-side function name, not inline script text.
            Guard.IsNotNullOrEmpty(clickHandler, nameof(clickHandler));

            // Wrapped in a ClientHandlerDescriptor, as TemplateHandler is, which keeps it apart
            // from the plain string options.
            Settings.Click = new ClientHandlerDescriptor()
            {
                HandlerName = clickHandler
            };

            return this;
        }

        /// <summary>
        ///  Sets the enable.
        /// </summary>
        /// <param name="value">The enable.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Enable(bool value)
        {
            Settings.Enable = value;

            return this;
        }

        /// <summary>
        ///  Sets the group.
        /// </summary>
        /// <param name="value">The group.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Group(string value)
        {
            Settings.Group = value;

            return this;
        }

        /// <summary>
        ///  Sets the icon.
        /// </summary>
        /// <param name="value">The icon.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            Settings.Icon = value;

            return this;
        }

        /// <summary>
        ///  Sets the id.
        /// </summary>
        /// <param name="value">The id.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            Settings.Id = value;

            return this;
        }

        /// <summary>
        ///  Sets the image url.
        /// </summary>
        /// <param name="value">The image url.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> ImageUrl(string value)
        {
            Settings.ImageUrl = value;

            return this;
        }

        /// <summary>
        ///  Sets the overflow.
        /// </summary>
        /// <param name="value">The overflow.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Overflow(DiagramToolOverflow value)
        {
            // The enum is turned into its client-side string here, so Settings.Overflow holds only
            // that string.
            Settings.Overflow = value.Serialize();

            return this;
        }

        /// <summary>
        ///  Sets the primary.
        /// </summary>
        /// <param name="value">The primary.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Primary(bool value)
        {
            Settings.Primary = value;

            return this;
        }

        /// <summary>
        ///  Sets the selected.
        /// </summary>
        /// <param name="value">The selected.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Selected(bool value)
        {
            Settings.Selected = value;

            return this;
        }

        /// <summary>
        ///  Sets the show icon.
        /// </summary>
        /// <param name="value">The show icon.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> ShowIcon(DiagramButtonShowIcon value)
        {
            // Converted to its string form when set, like Overflow.
            Settings.ShowIcon = value.Serialize();

            return this;
        }

        /// <summary>
        ///  Sets the show text.
        /// </summary>
        /// <param name="value">The show text.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> ShowText(DiagramButtonShowText value)
        {
            // Converted to its string form when set, like Overflow.
            Settings.ShowText = value.Serialize();

            return this;
        }

        /// <summary>
        ///  Sets the sprite css class.
        /// </summary>
        /// <param name="value">The sprite css class.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> SpriteCssClass(string value)
        {
            Settings.SpriteCssClass = value;

            return this;
        }

        /// <summary>
        ///  Sets the template.
        /// </summary>
        /// <param name="value">The template.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Template(string value)
        {
            // Lowest precedence: this literal template is sent only when neither TemplateId nor
            // TemplateHandler is set.
            Settings.Template = value;

            return this;
        }

        /// <summary>
        ///  Sets the template id.
        /// </summary>
        /// <param name="value">The template id.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> TemplateId(string value)
        {
            // A leading "#" is refused because serialization puts Diagram.IdPrefix in front of the
            // id inside jQuery('...'), so only the bare element id is passed.
            if (value.StartsWith("#"))
            {
                throw new ArgumentException("The input string is not a valid id.", nameof(value));
            }

            // At serialization TemplateId wins over TemplateHandler and Template, whatever order
            // these setters were called in.
            Settings.TemplateId = value;

            return this;
        }

        /// <summary>
        ///  Sets the template handler.
        /// </summary>
        /// <param name="value">Client-side handler method name.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> TemplateHandler(string value)
        {
            // Used only when no TemplateId is set, and it takes precedence over Template.
            Settings.TemplateHandler = value;

            return this;
        }

        /// <summary>
        ///  Sets the text.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            Settings.Text = value;

            return this;
        }

        /// <summary>
        ///  Sets the overflow template.
        /// </summary>
        /// <param name="value">The template.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> OverflowTemplate(string value)
        {
            // Sent only when neither OverflowTemplateId nor OverflowTemplateHandler is set.
            Settings.OverflowTemplate = value;

            return this;
        }

        /// <summary>
        ///  Sets the overflow template id.
        /// </summary>
        /// <param name="value">The template id.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> OverflowTemplateId(string value)
        {
            // Same rule as TemplateId: pass the bare id, because the diagram's IdPrefix is put in
            // front of it when serialized.
            if (value.StartsWith("#"))
            {
                throw new ArgumentException("The input string is not a valid id.", nameof(value));
            }

            // Takes precedence over OverflowTemplateHandler and OverflowTemplate for the
            // "overflowTemplate" key.
            Settings.OverflowTemplateId = value;

            return this;
        }

        /// <summary>
        ///  Sets the overflow template handler.
        /// </summary>
        /// <param name="value">Client-side handler method name.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> OverflowTemplateHandler(string value)
        {
            // Used only when no OverflowTemplateId is set.
            Settings.OverflowTemplateHandler = value;

            return this;
        }

        /// <summary>
        ///  Sets the togglable.
        /// </summary>
        /// <param name="value">The togglable.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Togglable(bool value)
        {
            Settings.Togglable = value;

            return this;
        }

        /// <summary>
        ///  Configures the client-side handler that will be invoked when the Tool is toggled.
        /// </summary>
        /// <param name="toggleHandler">The JavaScript that will be invoked.</param>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Toggle(string toggleHandler)
        {
            // Same rule as Click: a non-empty client-side function name, wrapped so it stays apart
            // from plain strings.
            Guard.IsNotNullOrEmpty(toggleHandler, nameof(toggleHandler));

            Settings.Toggle = new ClientHandlerDescriptor()
            {
                HandlerName = toggleHandler
            };

            return this;
        }

        /// <summary>
        ///  Sets the type.
        /// </summary>
        /// <param name="value">The type.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Type(DiagramButtonType value)
        {
            // Converted to its string form when set, like Overflow.
            Settings.Type = value.Serialize();

            return this;
        }

        /// <summary>
        ///  Sets the url.
        /// </summary>
        /// <param name="value">The url.</param>
        /// <returns>The builder.</returns>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Url(string value)
        {
            Settings.Url = value;

            return this;
        }

        /// <summary>
        /// Sets the menu buttons of the tool.
        /// </summary>
        public DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> MenuButtons(Action<DiagramEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>(Settings.MenuButtons));
            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramEditableSettingsTool<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
