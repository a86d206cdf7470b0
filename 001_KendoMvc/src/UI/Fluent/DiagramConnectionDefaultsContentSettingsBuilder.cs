using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the connection default content.
    /// </summary>
    public class DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// All setters write into this shared defaults object; several share a property, so the
        /// order of calls matters.
        /// </summary>
        private readonly DiagramConnectionDefaultsContentSettings container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionDefaultsContentSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionDefaultsContentSettings" /> settings object.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder(DiagramConnectionDefaultsContentSettings settings)
        {
            // Kept by reference, not copied; nested builders below also receive sub-objects of it.
            container = settings;
        }

        /// <summary>
        /// Sets the content color.
        /// The color can be specified in the following formats: Hex standard (#f00, #ff0000); rgb/rgba (rgb(255,0,0), rgba(255,0,0,0.75)); hsl/hsla (hsl(0,100%,50%), hsla(0,100%,50%,0.75).
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the primary font for the diagram.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontFamily(string value)
        {
            // Stored as given, with no check on the font name.
            container.FontFamily = value;
            return this;
        }

        /// <summary>
        /// Sets the size of the primary font for the diagram.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontSize(double value)
        {
            // No range check on the size; zero or negative values are stored unchanged.
            container.FontSize = value;
            return this;
        }

        /// <summary>
        /// Sets the style of the primary font for the diagram.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontStyle(string value)
        {
            container.FontStyle = value;
            return this;
        }

        /// <summary>
        /// Sets the weight of the primary font for the diagram.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> FontWeight(string value)
        {
            container.FontWeight = value;
            return this;
        }

        /// <summary>
        /// Sets template configuration.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Template(string value)
        {
            // Template and TemplateView write the same property, so whichever is called last wins.
            container.Template = value;

            return this;
        }

        /// <summary>
        /// Sets the id of an external template or of an element whose innerHTML is used as a template
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> TemplateId(string value)
        {
            // Stored separately from Template; this builder does not clear either when the other
            // is set.
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Sets the HTML content of a partial template for the diagram. Similar to the Template option, except that the template is specified as partial view, with optional Model and ViewData.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> TemplateView(IHtmlContent value)
        {
            // Replaces any value set by Template(string). A null value throws here, because
            // ToHtmlString is called on it.
            container.Template = value.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Sets the name of a JavaScript function which will be used to create the diagram item content.
        /// The function's only parameter is the shape information.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> TemplateHandler(string value)
        {
            // TemplateHandler is shared with Template(TemplateBuilder), so the later call
            // overwrites the earlier one.
            container.TemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Sets the template.
        /// </summary>
        /// <param name="template">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Template<TModel>(TemplateBuilder<TModel> template)
        {
             // Writes TemplateHandler, not Template, so it overwrites TemplateHandler(string) and
             // leaves Template untouched. A null template throws.
             container.TemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Sets the default items text.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;

            return this;
        }

        /// <summary>
        /// Sets the function used to create the diagram item visual.
        /// </summary>
        /// <param name="handler">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Visual(Func<object, object> handler)
        {
            // Visual must already exist on the settings object, or this line throws. The delegate
            // and HandlerName are separate properties, and setting one does not clear the other.
            container.Visual.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Sets the name of a JavaScript function which will be used to create the diagram item visual.
        /// </summary>
        /// <param name="handler">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Visual(string handler)
        {
            // Sets only the handler name on the same Visual object; a delegate set earlier is
            // kept.
            container.Visual.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Sets the Content Position.
        /// </summary>
        /// <param name="position">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Position(string position)
        {
            // The string form goes to PositionValue, apart from the structured Position object, so
            // both can hold values at once.
            container.PositionValue = position;

            return this;
        }

        /// <summary>
        /// Configures the Content Position.
        /// </summary>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Position(Action<DiagramConnectionDefaultsContentPositionSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator runs at once against container.Position, which must already exist;
            // it writes in place.
            configurator(new DiagramConnectionDefaultsContentPositionSettingsBuilder<TShapeModel, TConnectionModel>(container.Position));

            return this;
        }

        /// <summary>
        /// Sets the background color for all diagram content. 
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Background(string value)
        {
            container.Background = value;

            return this;
        }

        /// <summary>
        /// Configures the border displayed around the content of a diagram item.
        /// </summary>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Border(Action<DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Border must already exist on the settings object; the nested builder changes it in
            // place, so repeated calls add to the earlier values.
            configurator(new DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel>(container.Border));

            return this;
        }

        /// <summary>
        /// Configures the padding applied to the content.
        /// </summary>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Padding(Action<DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Padding is changed in place; sides not set in this call keep their earlier values.
            configurator(new DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel>(container.Padding));

            return this;
        }

        /// <summary>
        /// Sets the vertical offset of the label from the connection path in pixels.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentSettingsBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            // No range check; negative offsets are stored as given.
            container.Offset = value;
            return this;
        }
    }
}
