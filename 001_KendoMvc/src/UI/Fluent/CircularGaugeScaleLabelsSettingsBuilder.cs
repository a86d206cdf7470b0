/*
 * Edits a CircularGaugeScaleLabelsSettings object in place through chained calls. Plain setters
 * assign one property each. Border, Margin and Padding run the caller's delegate at once against
 * nested builders over the existing settings objects. Label content has several entry points that
 * share two properties. Template and TemplateView both write Template, while TemplateHandler and
 * the generic Template overload both write TemplateHandler, so within each pair the last call
 * wins. TemplateId is stored in its own property.
 */
using Microsoft.AspNetCore.Html;
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class CircularGaugeScaleLabelsSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeScaleLabelsSettings container;
        public CircularGaugeScaleLabelsSettingsBuilder(CircularGaugeScaleLabelsSettings settings)
        {
            container = settings;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Background(string value) 
        {
            container.Background = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Border(Action<CircularGaugeScaleLabelsBorderSettingsBuilder> configurator)
        {
           configurator(new CircularGaugeScaleLabelsBorderSettingsBuilder(container.Border));
           return this;
        }
        public CircularGaugeScaleLabelsSettingsBuilder Color(string value) 
        {
            container.Color = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Font(string value) 
        {
            container.Font = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Format(string value) 
        {
            container.Format = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Margin(Action<CircularGaugeScaleLabelsMarginSettingsBuilder> configurator)
        {
           configurator(new CircularGaugeScaleLabelsMarginSettingsBuilder(container.Margin));
           return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Padding(Action<CircularGaugeScaleLabelsPaddingSettingsBuilder> configurator)
        {
           // Padding and Margin are separate nested objects, so configuring one leaves the other
           // unchanged.
           configurator(new CircularGaugeScaleLabelsPaddingSettingsBuilder(container.Padding));
           return this;
        }
        public CircularGaugeScaleLabelsSettingsBuilder Position(string value) 
        {
            container.Position = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Template(string value) 
        {
            container.Template = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder TemplateId(string value) 
        {
            container.TemplateId = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder TemplateView(IHtmlContent value)
        {
            // The HTML content is turned into a string with ToHtmlString and stored in Template,
            // overwriting any string set by Template(string).
            container.Template = value.ToHtmlString();

            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder TemplateHandler(string value) 
        {
            container.TemplateHandler = value;
    
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Although it shares the Template name, this overload writes TemplateHandler. It
            // replaces any value set by TemplateHandler(string) and leaves Template as it was.
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public CircularGaugeScaleLabelsSettingsBuilder Visible(bool value) 
        {
            container.Visible = value;
    
            return this;
        }

        /// <summary>
        /// Explicit interface member. The inner GetType binds to Object.GetType, so there is no
        /// recursion.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
