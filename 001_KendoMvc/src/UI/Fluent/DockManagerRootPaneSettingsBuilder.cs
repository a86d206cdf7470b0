/*
 * Sets Id, Type and Orientation on the DockManager's root pane object and returns itself for
 * chaining. Panes opens the same DockManagerPaneFactory that DockManagerPaneBuilder uses, so the
 * root's children are configured exactly like nested panes.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets the root pane of a DockManager.
    /// </summary>
    public class DockManagerRootPaneSettingsBuilder : IHideObjectMembers
    {
        private readonly DockManagerRootPaneSettings container;

        public DockManagerRootPaneSettingsBuilder(DockManagerRootPaneSettings settings)
        {
            container = settings;
        }

        public DockManagerRootPaneSettingsBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public DockManagerRootPaneSettingsBuilder Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DockManagerRootPaneSettingsBuilder Orientation(string value)
        {
            container.Orientation = value;
            return this;
        }
        public DockManagerRootPaneSettingsBuilder Panes(Action<DockManagerPaneFactory> configurator)
        {
            // Each Add call inside the delegate appends to the root's Panes list, keeping call
            // order.
            configurator(new DockManagerPaneFactory(container.Panes));
            return this;
        }
    }
}
