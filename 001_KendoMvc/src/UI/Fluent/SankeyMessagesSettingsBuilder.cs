using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the Sankey messages settings.
    ///</summary>
    public class SankeyMessagesSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// The caller's messages settings, written in place rather than copied.
        /// </summary>
        private readonly SankeyMessagesSettings container;

        public SankeyMessagesSettingsBuilder(SankeyMessagesSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the tooltip units property
        /// </summary>
        public SankeyMessagesSettingsBuilder TooltipUnits(string value)
        {
            // The only message this builder exposes; it is stored without validation and the same
            // builder is returned for chaining.
            container.TooltipUnits = value;
            return this;
        }
        #endregion
    }
}
