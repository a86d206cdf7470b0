namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;
    using System;

    /// <summary>
    /// The builder class for the ChainOfThought widget.
    /// </summary>
    public class ChainOfThoughtBuilder : WidgetBuilderBase<ChainOfThought, ChainOfThoughtBuilder>
    {
        /// <summary>
        /// Holds the same ChainOfThought that is passed to the base class. Every setter below
        /// writes straight onto that instance, so no separate apply step exists.
        /// </summary>
        private readonly ChainOfThought container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtBuilder" /> class.
        /// </summary>
        /// <param name="component">The <see cref="ChainOfThought" /> object.</param>
        public ChainOfThoughtBuilder(ChainOfThought component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Sets the label which represents the chain of thought.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns></returns>
        public ChainOfThoughtBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        /// <summary>
        /// Sets the secondary label which represents the chain of thought.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns></returns>
        public ChainOfThoughtBuilder SecondaryLabel(string value)
        {
            container.SecondaryLabel = value;
            return this;
        }

        /// <summary>
        /// Sets the SVG icon which represents the collapsible widget header.
        /// </summary>
        /// <param name="svgIcon">The SVG markup for the icon.</param>
        public ChainOfThoughtBuilder SvgIcon(string svgIcon)
        {
            container.SvgIcon = svgIcon;
            return this;
        }

        /// <summary>
        /// Configures the SVG icon which represents the collapsible widget header.
        /// </summary>
        /// <param name="configurator">An Action with the <see cref="ChainOfThoughtSvgIconSettingsBuilder" />.</param>
        public ChainOfThoughtBuilder SvgIcon(Action<ChainOfThoughtSvgIconSettingsBuilder> configurator)
        {
            // This overload fills the widget's SvgIconSettings object. SvgIcon(string) sets the
            // separate SvgIcon markup, so calling both leaves both values set.
            configurator.Invoke(new ChainOfThoughtSvgIconSettingsBuilder(container.SvgIconSettings));
            return this;
        }

        /// <summary>
        /// Sets whether the entire chain of thought is in a completed state.
        /// </summary>
        /// <param name="value">A boolean indicating that a completed icon should be shown next to the label.</param>
        /// <returns></returns>
        public ChainOfThoughtBuilder Completed(bool value)
        {
            container.Completed = value;
            return this;
        }

        /// <summary>
        /// Sets whether the chain of thought content should be expanded by default.
        /// </summary>
        /// <param name="value">A boolean indicating whether the content should be expanded by default.</param>
        /// <returns></returns>
        public ChainOfThoughtBuilder Expanded(bool value)
        {
            container.Expanded = value;
            return this;
        }

        /// <summary>
        /// Sets whether the chain of thought can be expanded or the valid content should always be visible.
        /// </summary>
        /// <param name="value">A boolean indicating whether the chain of thought can be expanded.</param>
        /// <returns></returns>
        public ChainOfThoughtBuilder Expandable(bool value)
        {
            container.Expandable = value;
            return this;
        }

        /// <summary>
        /// Configures the thoughts of the ChainOfThought.
        /// </summary>
        /// <param name="configurator">An Action with the <see cref="ChainOfThoughtThoughtFactory" />.</param>
        public ChainOfThoughtBuilder Thoughts(Action<ChainOfThoughtThoughtFactory> configurator)
        {
            // The factory appends to the widget's Thoughts list. Calling Thoughts more than once
            // adds to the earlier thoughts instead of replacing them, and list order follows Add()
            // call order.
            configurator.Invoke(new ChainOfThoughtThoughtFactory(container.Thoughts));
            return this;
        }

        /// <summary>
        /// Sets the value for the aggregated amount of lines which were added across all thoughts.
        /// </summary>
        /// <param name="value">The numeric value.</param>
        public ChainOfThoughtBuilder LinesAdded(double value)
        {
            // These totals are stored as given. Nothing here sums the per-thought LinesAdded or
            // LinesRemoved values, so the caller keeps the two levels consistent (for example,
            // thoughts with 3 and 4 added lines need LinesAdded(7)).
            container.LinesAdded = value;
            return this;
        }

        /// <summary>
        /// Sets the value for the aggregated amount of lines which were removed across all thoughts.
        /// </summary>
        /// <param name="value">The numeric value.</param>
        public ChainOfThoughtBuilder LinesRemoved(double value)
        {
            container.LinesRemoved = value;
            return this;
        }

        /// <summary>
        /// Sets the handler to use to generate the custom content of the thoughts.
        /// </summary>
        /// <param name="value">The string value.</param>
        public ChainOfThoughtBuilder ThoughtTemplateHandler(string value)
        {
            // ThoughtTemplateHandler and ThoughtTemplate both write this same property, so
            // whichever is called last wins.
            container.ThoughtTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets the thought template.
        /// </summary>
        /// <param name="template">The template configration.</param>
        public ChainOfThoughtBuilder ThoughtTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // The template is turned into its HTML string at this point. Changes made to the
            // TemplateBuilder after this call are not stored.
            container.ThoughtTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Configures the event handlers for the widget.
        /// </summary>
        /// <param name="configurator">The configuration handler.</param>
        public ChainOfThoughtBuilder Events(Action<ChainOfThoughtEventBuilder> configurator)
        {
            // Handlers go into the widget's Events dictionary, keyed by client event name.
            configurator.Invoke(new ChainOfThoughtEventBuilder(Component.Events));
            return this;
        }
    }
}
