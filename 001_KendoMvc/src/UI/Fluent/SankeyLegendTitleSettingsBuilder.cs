using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendTitleSettings"/>
    /// </summary>
    public class SankeyLegendTitleSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Scalar setters write directly to the container, and Border, Margin and Padding pass its
        /// sub-objects to nested builders, so every change reaches the same title settings.
        /// </summary>
        private readonly SankeyLegendTitleSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendTitleSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendTitleSettings"/> instance to configure.</param>
        public SankeyLegendTitleSettingsBuilder(SankeyLegendTitleSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Background"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Background(string value)
        {
            container.Background = value;

            return this;
        }
        /// <summary>
        /// The configurator is invoked at once against container.Border; a null delegate throws,
        /// and repeated calls edit the same Border object.
        /// </summary>
        public SankeyLegendTitleSettingsBuilder Border(Action<SankeyLegendTitleBorderSettingsBuilder> configurator)
        {
            // A new builder is made per call, but it wraps the existing Border, so values from an
            // earlier Border call are kept unless overwritten.
            configurator(new SankeyLegendTitleBorderSettingsBuilder(container.Border));

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Font"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Font(string value)
        {
            container.Font = value;

            return this;
        }
        /// <summary>
        /// The configurator is invoked at once against container.Margin; repeated calls build on
        /// the same Margin object.
        /// </summary>
        public SankeyLegendTitleSettingsBuilder Margin(Action<SankeyLegendTitleMarginSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendTitleMarginSettingsBuilder(container.Margin));

            return this;
        }
        /// <summary>
        /// The configurator is invoked at once against container.Padding; repeated calls build on
        /// the same Padding object.
        /// </summary>
        public SankeyLegendTitleSettingsBuilder Padding(Action<SankeyLegendTitlePaddingSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendTitlePaddingSettingsBuilder(container.Padding));

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Text"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Text(string value)
        {
            // The text is stored as given; null and empty strings are not filtered here.
            container.Text = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Visible"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Visible(bool value)
        {
            // Visible is stored separately from the other values, so hiding the title keeps its
            // text and styling.
            container.Visible = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Align"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Align(LabelAlign value)
        {
            container.Align = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleSettings.Position"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleSettingsBuilder Position(TitlePosition value)
        {
            container.Position = value;

            return this;
        }
    }
}
