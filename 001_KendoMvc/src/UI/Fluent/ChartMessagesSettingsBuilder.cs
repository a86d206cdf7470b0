/*
 * Fluent builder that stores the chart's no-data message text in the wrapped messages settings and
 * returns itself.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartMessagesSettingsBuilder
    {
        public ChartMessagesSettingsBuilder(ChartMessagesSettings container)
        {
            Container = container;
        }

        protected ChartMessagesSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// Overwrites any earlier message; the text is stored unchanged.
        /// </summary>
        public ChartMessagesSettingsBuilder NoData(string value)
        {
            Container.NoData = value;
            return this;
        }
    }
}
