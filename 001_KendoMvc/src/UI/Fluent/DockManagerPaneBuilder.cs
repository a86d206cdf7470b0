/*
 * Writes each setter's value straight onto one DockManagerPane and returns the builder so calls
 * chain. Panes hands the pane's own child list to a new DockManagerPaneFactory, so nesting Panes
 * calls inside the delegate builds a tree of any depth. The delegate runs before Panes returns.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one pane of a DockManager and the panes it holds.
    /// </summary>
    public class DockManagerPaneBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The pane being edited. The builder keeps no copy, so repeated calls overwrite earlier
        /// values on this object.
        /// </summary>
        private readonly DockManagerPane container;

        public DockManagerPaneBuilder(DockManagerPane settings)
        {
            container = settings;
        }

        public DockManagerPaneBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public DockManagerPaneBuilder Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DockManagerPaneBuilder Orientation(string value)
        {
            container.Orientation = value;
            return this;
        }

        public DockManagerPaneBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public DockManagerPaneBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public DockManagerPaneBuilder Size(string value)
        {
            container.Size = value;
            return this;
        }

        public DockManagerPaneBuilder Closeable(bool value)
        {
            container.Closeable = value;
            return this;
        }

        public DockManagerPaneBuilder Unpinnable(bool value)
        {
            container.Unpinnable = value;
            return this;
        }
        public DockManagerPaneBuilder Panes(Action<DockManagerPaneFactory> configurator)
        {
            // Child panes are added to container.Panes in the order the delegate calls Add.
            configurator(new DockManagerPaneFactory(container.Panes));
            return this;
        }
    }
}
