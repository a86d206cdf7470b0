namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// Represents the Fluent API for configuring the label displayed on the rating item.
    /// </summary>
    public class RatingLabelSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The label settings are changed in place, so the rating sees every change without a copy
        /// being passed back.
        /// </summary>
        private readonly RatingLabelSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="RatingLabelSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public RatingLabelSettingsBuilder(RatingLabelSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies an html template for each Rating label.
        /// The template can contain the #= value # expression that will be resolved to the corresponding Rating item value.
        /// </summary>
        public RatingLabelSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        /// <summary>
        /// Specifies the id of a kendo.template component that returns the Rating label.
        /// </summary>
        public RatingLabelSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Specifies a template as an Html helper to be used to generate the label of the item.
        /// </summary>
        public RatingLabelSettingsBuilder TemplateView(IHtmlContent value)
        {
            // This writes the same property as Template, so whichever of the two is called last
            // wins. A null value fails before anything is stored.
            container.Template = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Specifies the name of a JavaScript function to be used as a template.
        /// The value can be an arbitrary combination of alphanumeric characters.
        /// </summary>
        public RatingLabelSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        /// <summary>
        ///  Specifies a template to be used to generate the label of the item.
        /// </summary>
        public RatingLabelSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The rendered template goes into TemplateHandler, not Template. It therefore
            // overwrites a handler name set earlier, and a later TemplateHandler call overwrites
            // it in turn.
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }
    }
}
