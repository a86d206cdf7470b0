namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Represents the fluent API for configuring the <see cref="ChainOfThoughtThought" />.
    /// </summary>
    public class ChainOfThoughtThoughtBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is the thought the factory has already added to the widget's list. Setters take
        /// effect in place, and the thought never needs to be returned or re-added.
        /// </summary>
        private readonly ChainOfThoughtThought container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtBuilder" /> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ChainOfThoughtThoughtBuilder(ChainOfThoughtThought settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the label which represents the thought.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns></returns>
        public ChainOfThoughtThoughtBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        /// <summary>
        /// Sets the secondary label which represents the thought.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns></returns>
        public ChainOfThoughtThoughtBuilder SecondaryLabel(string value)
        {
            container.SecondaryLabel = value;
            return this;
        }

        /// <summary>
        /// Sets the SVG icon which represents the collapsible widget header.
        /// </summary>
        /// <param name="svgIcon">The SVG markup for the icon.</param>
        public ChainOfThoughtThoughtBuilder SvgIcon(string svgIcon)
        {
            container.SvgIcon = svgIcon;
            return this;
        }

        /// <summary>
        /// Configures the SVG icon which represents the collapsible widget header.
        /// </summary>
        /// <param name="configurator">An Action with the <see cref="ChainOfThoughtThoughtSvgIconSettingsBuilder" />.</param>
        public ChainOfThoughtThoughtBuilder SvgIcon(System.Action<ChainOfThoughtThoughtSvgIconSettingsBuilder> configurator)
        {
            // This fills the thought's own SvgIconSettings and leaves the SvgIcon markup from
            // SvgIcon(string) untouched, so both can end up set on one thought.
            configurator.Invoke(new ChainOfThoughtThoughtSvgIconSettingsBuilder(container.SvgIconSettings));
            return this;
        }

        /// <summary>
        /// Sets the value for the amount of lines which were added in the thought content.
        /// </summary>
        /// <param name="value">The numeric value.</param>
        public ChainOfThoughtThoughtBuilder LinesAdded(double value)
        {
            // This is a per-thought count. The widget-level LinesAdded and LinesRemoved are set
            // separately and are not derived from these values.
            container.LinesAdded = value;
            return this;
        }

        /// <summary>
        /// Sets the value for the amount of lines which were removed in the thought content.
        /// </summary>
        /// <param name="value">The numeric value.</param>
        public ChainOfThoughtThoughtBuilder LinesRemoved(double value)
        {
            container.LinesRemoved = value;
            return this;
        }

        /// <summary>
        /// Sets the time aspect for the thought. The value format does not require to be a valid date object. If an empty string is passed, the thought will not be visible.
        /// </summary>
        /// <param name="value">The string value.</param>
        public ChainOfThoughtThoughtBuilder Time(string value)
        {
            container.Time = value;
            return this;
        }

        /// <summary>
        /// Sets the content of the thought.
        /// </summary>
        /// <param name="value">The string value.</param>
        public ChainOfThoughtThoughtBuilder Content(string value)
        {
            // Content is stored exactly as given. Whether it is HTML-encoded is decided by the
            // separate Encoded value, so the two are set independently.
            container.Content = value;
            return this;
        }

        /// <summary>
        /// Sets whether the content should be html encoded or not.
        /// </summary>
        /// <param name="value">The boolean value.</param>
        public ChainOfThoughtThoughtBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        /// <summary>
        /// Configures the currently active thought as completed and visually marks it as such.
        /// </summary>
        /// <param name="value">A boolean indicating whether the current active thought is completed.</param>
        /// <returns></returns>
        public ChainOfThoughtThoughtBuilder Completed(bool value)
        {
            // This marks only this thought. It is independent of the widget-level Completed set
            // through ChainOfThoughtBuilder.
            container.Completed = value;
            return this;
        }
    }
}
