/*
 * Creates chart panes and appends each one to the chart's Panes collection before returning a
 * builder for it, so later builder calls edit the stored pane.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartPanesFactory : IHideObjectMembers
    {
        public ChartPanesFactory(IChart container)
        {
            Container = container;
        }

        public IChart Container { get; private set; }

        public ChartPaneBuilder Add()
        {
            var pane = new ChartPane();

            Container.Panes.Add(pane);

            return new ChartPaneBuilder(pane);
        }

        /// <summary>
        /// Like Add(), but passes the given name to the pane's constructor.
        /// </summary>
        public ChartPaneBuilder Add(string name)
        {
            var pane = new ChartPane(name);

            Container.Panes.Add(pane);

            return new ChartPaneBuilder(pane);
        }
    }
}
