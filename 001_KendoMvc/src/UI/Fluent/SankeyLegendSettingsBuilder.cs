/*
 * Collects legend options for a Sankey widget by writing each call straight into one
 * SankeyLegendSettings object handed in at construction. Scalar setters assign a property and
 * return the same builder so calls chain; nested sections such as border, item, labels, margin,
 * padding and title are configured by passing a callback that receives a fresh sub-builder over
 * the matching child object. Nothing is buffered, so the caller's settings object reflects every
 * call as soon as it returns.
 */
using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the Sankey legend settings.
    ///</summary>
    public class SankeyLegendSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Shared reference to the caller's settings; the builder never replaces it, so all writes
        /// land on that one object.
        /// </summary>
        private readonly SankeyLegendSettings container;

        /// <summary>
        /// No null check is made here; a null settings argument fails only when a method first
        /// touches the container.
        /// </summary>
        public SankeyLegendSettingsBuilder(SankeyLegendSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the background property
        /// </summary>
        public SankeyLegendSettingsBuilder Background(string value)
        {
            // Like every scalar setter here, a repeat call overwrites the previous value, so the
            // last assignment wins.
            container.Background = value;
            return this;
        }

        /// <summary>
        /// Runs the callback at once with a new SankeyLegendBorderSettingsBuilder wrapping
        /// container.Border, then returns this builder; Item, Labels, Margin, Padding and Title
        /// below follow the same pattern, and invoking a null callback throws
        /// NullReferenceException.
        /// </summary>
        public SankeyLegendSettingsBuilder Border(Action<SankeyLegendBorderSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendBorderSettingsBuilder(container.Border));
            return this;
        }

        /// <summary>
        /// Sets the height of the legend.<br/><br/>
        /// <strong>Accepted values:</strong> any numeric value
        /// </summary>
        public SankeyLegendSettingsBuilder Height(double value)
        {
            container.Height = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Item(Action<SankeyLegendItemSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendItemSettingsBuilder(container.Item));
            return this;
        }

        public SankeyLegendSettingsBuilder Labels(Action<SankeyLegendLabelsSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendLabelsSettingsBuilder(container.Labels));
            return this;
        }

        public SankeyLegendSettingsBuilder Margin(Action<SankeyLegendMarginSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendMarginSettingsBuilder(container.Margin));
            return this;
        }

        /// <summary>
        /// Sets the horizontal offset of the legend.
        /// </summary>
        public SankeyLegendSettingsBuilder OffsetX(double value)
        {
            // Each axis is stored independently; setting one leaves the other untouched.
            container.OffsetX = value;
            return this;
        }

        /// <summary>
        /// Sets the vertical offset of the legend.
        /// </summary>
        public SankeyLegendSettingsBuilder OffsetY(double value)
        {
            container.OffsetY = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Padding(Action<SankeyLegendPaddingSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendPaddingSettingsBuilder(container.Padding));
            return this;
        }

        public SankeyLegendSettingsBuilder Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Spacing(double value)
        {
            container.Spacing = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Title(Action<SankeyLegendTitleSettingsBuilder> configurator)
        {
            configurator(new SankeyLegendTitleSettingsBuilder(container.Title));
            return this;
        }

        /// <summary>
        /// Sets whether the legend is visible.
        /// </summary>
        public SankeyLegendSettingsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// Sets the width of the legend.
        /// </summary>
        public SankeyLegendSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        /// <summary>
        /// Sets the alignment of the legend.
        /// </summary>
        public SankeyLegendSettingsBuilder Align(LabelAlign value)
        {
            // Align takes a LabelAlign enum, while Orientation and Position take their own enum
            // types; the values are stored unconverted.
            container.Align = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Orientation(Orientation value)
        {
            container.Orientation = value;
            return this;
        }

        public SankeyLegendSettingsBuilder Position(LegendPosition value)
        {
            container.Position = value;
            return this;
        }
        #endregion
    }
}
