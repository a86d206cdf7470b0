using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Splitter; each call overwrites the value an earlier call set.
    /// </summary>
    public class SplitterBuilder : WidgetBuilderBase<Splitter, SplitterBuilder>, IHideObjectMembers
    {
        public SplitterBuilder(Splitter component)
            : base(component)
        {
        }

        public SplitterBuilder Orientation(SplitterOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public SplitterBuilder Panes(Action<SplitterPaneFactory> configurator)
        {
            configurator(new SplitterPaneFactory(Component.Panes));
            return this;
        }
    }
}
