/*
 * Configures an app bar component through chained calls; each call sets one property on the
 * component and returns the builder. Items and Events run the caller's delegate immediately,
 * handing it either a factory over the component's item list or an event builder over its events
 * dictionary. Whatever the delegate does therefore lands on the component before the call returns.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
	using System.IO;

	public class AppBarBuilder : WidgetBuilderBase<AppBar, AppBarBuilder>
    {
        private readonly AppBar container;

        public AppBarBuilder(AppBar component) : base(component)
        {
            container = component;
        }

        public AppBarBuilder Items(Action<AppBarItemFactory> configurator)
        {
            configurator(new AppBarItemFactory(container.Items));

            return this;
        }

        public AppBarBuilder Position(AppBarPosition value)
        {
            container.Position = value;

            return this;
        }

        public AppBarBuilder PositionMode(AppBarPositionMode value)
        {
            container.PositionMode = value;

            return this;
        }

        public AppBarBuilder ThemeColor(AppBarThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }

        public AppBarBuilder Events(Action<AppBarEventBuilder> configurator)
        {
            // Reads events through the base class's Component property rather than the container
            // field; a null configurator throws here.
            configurator(new AppBarEventBuilder(Component.Events));
            return this;
        }
    }

    public class AppBarEventBuilder : EventBuilder
    {
        public AppBarEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <param name="handler">The name of a JavaScript function or the function itself. Function scope: widget.</param>
        public AppBarEventBuilder Resize(string handler)
        {
            // Stores the handler under the key "resize" in the dictionary given to the
            // constructor.
            Handler("resize", handler);
            return this;
        }
    }
}
