using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendLabelsSettings"/>
    /// </summary>
    public class SankeyLegendLabelsSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Nested Margin and Padding builders wrap sub-objects of this same container, so their
        /// changes reach the legend labels directly.
        /// </summary>
        private readonly SankeyLegendLabelsSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendLabelsSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendLabelsSettings"/> instance to configure.</param>
        public SankeyLegendLabelsSettingsBuilder(SankeyLegendLabelsSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsSettings.Font"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsSettingsBuilder Font(string value)
        {
            container.Font = value;

            return this;
        }
        /// <summary>
        /// The configurator runs at once against container.Margin; a null configurator throws, and
        /// a null Margin reaches the nested builder as is.
        /// </summary>
        public SankeyLegendLabelsSettingsBuilder Margin(Action<SankeyLegendLabelsMarginSettingsBuilder> configurator)
        {
            // A new builder is made on each call, but all of them wrap the same Margin object, so
            // repeated Margin calls add to each other's values.
            configurator(new SankeyLegendLabelsMarginSettingsBuilder(container.Margin));

            return this;
        }
        /// <summary>
        /// The configurator runs at once against container.Padding; repeated calls edit the same
        /// Padding object.
        /// </summary>
        public SankeyLegendLabelsSettingsBuilder Padding(Action<SankeyLegendLabelsPaddingSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendLabelsPaddingSettingsBuilder(container.Padding));

            return this;
        }
    }
}
