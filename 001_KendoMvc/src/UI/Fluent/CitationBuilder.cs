using System;
using Kendo.Mvc;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Citation.
    /// </summary>
    public class CitationBuilder : WidgetBuilderBase<Citation, CitationBuilder>
    {
        /// <summary>
        /// This keeps a typed reference to the same component the base class holds, so that
        /// Citation-only properties can be set without casts.
        /// </summary>
        private readonly Citation container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationBuilder"/>.
        /// </summary>
        /// <param name="component">The citation instance that should be configured.</param>
        public CitationBuilder(Citation component)
            : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Configures the sources of the Citation.
        /// </summary>
        /// <param name="configurator">The action that configures the sources.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder Sources(Action<CitationSourceFactory> configurator)
        {
            // A factory is built over the component's own source list, so each Add inside the
            // action appends to that list. Calling Sources twice adds to the existing entries; it
            // does not replace them.
            configurator(new CitationSourceFactory(container.Sources));
            return this;
        }

        /// <summary>
        /// Sets the label of the Citation.
        /// </summary>
        /// <param name="value">The label value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        /// <summary>
        /// Sets the Citation SVGIcon.
        /// </summary>
        /// <param name="svgIcon">The SVGIcon that will be used.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SvgIcon(string svgIcon)
        {
            container.SvgIcon = svgIcon;
            return this;
        }

        /// <summary>
        /// Sets the Citation SVGIcon.
        /// </summary>
        /// <param name="configurator">The action that configures the SVGIcon.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SvgIcon(Action<CitationSvgIconSettingsBuilder> configurator)
        {
            // The icon string overload and this action overload write to different properties,
            // SvgIcon and SvgIconSettings. Both can end up set at once.
            configurator(new CitationSvgIconSettingsBuilder(container.SvgIconSettings));
            return this;
        }

        /// <summary>
        /// When set, stacks the Citation markers and displays the number of the additional sources.
        /// </summary>
        /// <param name="value">The show additional count value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder ShowAdditionalCount(bool value)
        {
            container.ShowAdditionalCount = value;
            return this;
        }
        
        /// <summary>
        /// Sets the source icon of the Citation.
        /// </summary>
        /// <param name="sourceIcon">The CSS class of the icon that will be used.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SourceIcon(string sourceIcon)
        {
            container.SourceIcon = sourceIcon;
            return this;
        }

        /// <summary>
        /// Sets the source icon of the Citation.
        /// </summary>
        /// <param name="configurator">The action that configures the SourceIcon.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SourceIcon(Action<CitationSourceIconSettingsBuilder> configurator)
        {
            // The configurator runs immediately against the shared settings object. A null
            // configurator throws here.
            configurator(new CitationSourceIconSettingsBuilder(container.SourceIconSettings));
            return this;
        }

        /// <summary>
        /// Sets the source SVGIcon of the Citation.
        /// </summary>
        /// <param name="sourceSVGIcon">The sourceSVGIcon that will be used.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SourceSVGIcon(string sourceSVGIcon)
        {
            container.SourceSVGIcon = sourceSVGIcon;
            return this;
        }

        /// <summary>
        /// Sets the source SVGIcon of the Citation.
        /// </summary>
        /// <param name="configurator">The action that configures the SourceSVGIcon.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder SourceSVGIcon(Action<CitationSourceSVGIconSettingsBuilder> configurator)
        {
            configurator(new CitationSourceSVGIconSettingsBuilder(container.SourceSVGIconSettings));
            return this;
        }

        /// <summary>
        /// Sets the width of the Citation popover in pixels.
        /// </summary>
        /// <param name="value">The popover width value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder PopoverWidth(double value)
        {
            container.PopoverWidth = value;
            return this;
        }
        
        /// <summary>
        /// The raw string is stored as is. BodyTemplate writes the same property, so whichever of
        /// the two is called last wins.
        /// </summary>
        public CitationBuilder BodyTemplateHandler(string value)
        {
            container.BodyTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets the display body template of the Citation.
        /// </summary>
        /// <param name="template">The body template to set.</param>
        /// <typeparam name="TModel">The Citation data item type.</typeparam>
        /// <returns>The object itself.</returns>
        public CitationBuilder BodyTemplate<TModel>(TemplateBuilder<TModel> template) 
        {
            // The template is converted to its HTML string right away. Later changes to the
            // template builder are therefore not picked up.
            container.BodyTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Configures the messages of the Citation.
        /// </summary>
        /// <param name="configurator">The action that configures the messages.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder Messages(Action<CitationMessagesSettingsBuilder> configurator)
        {
            configurator(new CitationMessagesSettingsBuilder(container.Messages));
            return this;
        }

        /// <summary>
        /// Sets the show on condition of the Citation.
        /// </summary>
        /// <param name="value">The show on value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationBuilder ShowOn(CitationShowOn value)
        {
            container.ShowOn = value;
            return this;
        }

        /// <summary>
        /// Sets the events of the Citation.
        /// </summary>
        /// <param name="configurator">The action that configures the events.</param>
        /// <returns>The object itself.</returns>
        public new CitationBuilder Events(Action<CitationEventBuilder> configurator)
        {
            // This hides the base Events method to expose the Citation-specific builder. It uses
            // Component.Events, which is the base class's view of the same component.
            configurator(new CitationEventBuilder(Component.Events));
            return this;
        }
    }
}
