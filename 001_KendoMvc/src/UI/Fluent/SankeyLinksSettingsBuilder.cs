/*
 * Fills one SankeyLinksSettings object supplied at construction with link options for a Sankey
 * widget. Color, Opacity and ColorType assign properties directly, while focus highlight,
 * highlight and labels are set through callbacks that receive a sub-builder over the matching
 * child object; every method returns the same builder for chaining.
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
    /// Fluent interface for configuring the Sankey links settings.
    ///</summary>
    public class SankeyLinksSettingsBuilder: IHideObjectMembers
    {
        private readonly SankeyLinksSettings container;

        public SankeyLinksSettingsBuilder(SankeyLinksSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the color property
        /// </summary>
        public SankeyLinksSettingsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// The callback runs synchronously before this method returns, so its changes are already
        /// in the settings when chaining continues; a null callback throws NullReferenceException.
        /// </summary>
        public SankeyLinksSettingsBuilder FocusHighlight(Action<SankeyLinksFocusHighlightSettingsBuilder> configurator)
        {
            configurator(new SankeyLinksFocusHighlightSettingsBuilder(container.FocusHighlight));
            return this;
        }

        public SankeyLinksSettingsBuilder Highlight(Action<SankeyLinksHighlightSettingsBuilder> configurator)
        {
            configurator(new SankeyLinksHighlightSettingsBuilder(container.Highlight));
            return this;
        }

        public SankeyLinksSettingsBuilder Labels(Action<SankeyLinksLabelsSettingsBuilder> configurator)
        {
            configurator(new SankeyLinksLabelsSettingsBuilder(container.Labels));
            return this;
        }

        /// <summary>
        /// Sets the opacity of the links.
        /// </summary>
        public SankeyLinksSettingsBuilder Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }

        /// <summary>
        /// Sets how the color of the links is determined.
        /// </summary>
        public SankeyLinksSettingsBuilder ColorType(LinkColorType value)
        {
            // Stored as an enum value separate from Color; both can be set and the builder does
            // not reconcile them.
            container.ColorType = value;
            return this;
        }
        #endregion
    }
}
