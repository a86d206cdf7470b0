using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the Sankey legend item settings.
    ///</summary>
    public class SankeyLegendItemSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Shared with the caller by reference, not copied.
        /// </summary>
        private readonly SankeyLegendItemSettings container;

        public SankeyLegendItemSettingsBuilder(SankeyLegendItemSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the area background property
        /// </summary>
        public SankeyLegendItemSettingsBuilder AreaBackground(string value)
        {
            container.AreaBackground = value;
            return this;
        }

        /// <summary>
        /// Stored unchecked; no range is enforced on the opacity here.
        /// </summary>
        public SankeyLegendItemSettingsBuilder AreaOpacity(double value)
        {
            container.AreaOpacity = value;
            return this;
        }

        /// <summary>
        /// Sets the cursor of the legend item.
        /// </summary>
        public SankeyLegendItemSettingsBuilder Cursor(string value)
        {
            container.Cursor = value;
            return this;
        }

        /// <summary>
        /// Sets a function that creates the visual of the legend item.
        /// </summary>
        public SankeyLegendItemSettingsBuilder Visual(Func<object, object> handler)
        {
            // The two Visual overloads write different fields of the same Visual object, so
            // setting one leaves the other as it was and both may end up set.
            container.Visual.TemplateDelegate = handler;
            return this;
        }

        /// <summary>
        /// Sets the name of a JavaScript handler that creates the visual of the legend item.
        /// </summary>
        public SankeyLegendItemSettingsBuilder Visual(string handler)
        {
            container.Visual.HandlerName = handler;
            return this;
        }
        #endregion
    }
}
