namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds panes to a Splitter, in the order of the calls.
    /// </summary>
    public class SplitterPaneFactory : IHideObjectMembers
    {
        private readonly List<SplitterPane> container;

        public SplitterPaneFactory(List<SplitterPane> container)
        {
            this.container = container;
        }

        public virtual SplitterPaneBuilder Add()
        {
            var pane = new SplitterPane();
            container.Add(pane);

            return new SplitterPaneBuilder(pane);
        }
    }
}
