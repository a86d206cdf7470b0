/*
 * Exposes the DockManager's root pane through a nested builder. The caller's delegate runs at once
 * on the component's existing RootPane object, so its settings land directly on the component.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Fluent builder for a DockManager.
    /// </summary>
    public class DockManagerBuilder : WidgetBuilderBase<DockManager, DockManagerBuilder>, IHideObjectMembers
    {
        public DockManagerBuilder(DockManager component)
            : base(component)
        {
        }

        public DockManagerBuilder RootPane(Action<DockManagerRootPaneSettingsBuilder> configurator)
        {
            configurator(new DockManagerRootPaneSettingsBuilder(Component.RootPane));
            return this;
        }
    }
}
