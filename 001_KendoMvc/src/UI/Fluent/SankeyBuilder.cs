using System;

namespace Kendo.Mvc.UI.Fluent
{ 
    /// <summary>
    /// Defines the fluent interface for configuring the Sankey component.
    /// </summary>
    public class SankeyBuilder : WidgetBuilderBase<Sankey, SankeyBuilder>
    {
        private readonly Sankey container;

        /// <summary>
        /// container and Component refer to the same Sankey instance.
        /// </summary>
        public SankeyBuilder(Sankey component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Sets the source data and the scheme for how to get the link source and target data from items 
        /// and specify how to pull link data.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Data(Action<SankeyDataSettingsBuilder> configurator)
        {
            // The action runs immediately over a builder that keeps a reference to container.Data,
            // so its changes land on container.Data itself. A null action throws
            // NullReferenceException.
            configurator(new SankeyDataSettingsBuilder(container.Data));
            return this;
        }

        /// <summary>
        /// Specify whether the widget is automatically positioning diagram items (nodes/links) based on graph analysis.
        /// </summary>
        /// <param name="value"> </param>
        public SankeyBuilder DisableAutoLayout(bool value)
        {
            // The flag is inverted: true turns automatic positioning of nodes and links off.
            container.DisableAutoLayout = value;
            return this;
        }

        /// <summary>
        /// Specify whether keyboard navigation should be turned off or on.
        /// </summary>
        /// <param name="value"> </param>
        public SankeyBuilder DisableKeyboardNavigation(bool value)
        {
            // The flag is inverted: true turns keyboard navigation off.
            container.DisableKeyboardNavigation = value;
            return this;
        }

        /// <summary>
        /// Configure appearance of textual labels.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Labels(Action<SankeyLabelsSettingsBuilder> configurator)
        {
            // Follows the same pattern as Data. The builder receives the current container.Labels
            // object, and the action runs before this method returns.
            configurator(new SankeyLabelsSettingsBuilder(container.Labels));
            return this;
        }

        /// <summary>
        /// Configure the diagram legend.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Legend(Action<SankeyLegendSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendSettingsBuilder(container.Legend));
            return this;
        }
        
        /// <summary>
        /// Customize default links appearance options.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Links(Action<SankeyLinksSettingsBuilder> configurator)
        {
            configurator(new SankeyLinksSettingsBuilder(container.Links));
            return this;
        }

        /// <summary>
        /// Configures the Sankey diagram text messages.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Messages(Action<SankeyMessagesSettingsBuilder> configurator)
        {
            configurator(new SankeyMessagesSettingsBuilder(container.Messages));
            return this;
        }

        /// <summary>
        /// Customize default nodes appearance options.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Nodes(Action<SankeyNodesSettingsBuilder> configurator)
        {
            configurator(new SankeyNodesSettingsBuilder(container.Nodes));
            return this;
        }

        /// <summary>
        /// Configure the diagram title.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Title(Action<SankeyTitleSettingsBuilder> configurator)
        {
            configurator(new SankeyTitleSettingsBuilder(container.Title));
            return this;
        }

        /// <summary>
        /// Configures the tooltip settings.
        /// </summary>
        /// <param name="configurator"> </param>
        public SankeyBuilder Tooltip(Action<SankeyTooltipSettingsBuilder> configurator)
        {
            configurator(new SankeyTooltipSettingsBuilder(container.Tooltip));
            return this;
        }

        /// <summary>
        /// Sets the theme name.
        /// </summary>
        /// <param name="theme"> The name of the theme.</param>
        public SankeyBuilder Theme(string theme)
        {
            // Stored as given. The name is not checked here against any list of themes.
            container.Theme = theme;

            return this;
        }

        /// <summary>
        /// Configures the Client-side events.
        /// </summary>
        /// <param name="configurator">The action that configures the Client-side event handlers.</param>
        public SankeyBuilder Events(Action<SankeyEventBuilder> configurator)
        {
            // Handlers go into Component.Events. The action runs once before the method returns.
            configurator(new SankeyEventBuilder(Component.Events));

            return this;
        }
    }
}
