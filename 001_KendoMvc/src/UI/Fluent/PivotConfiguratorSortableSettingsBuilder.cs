namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PivotConfiguratorSortableSettings"/> class.
    /// </summary>
    public class PivotConfiguratorSortableSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotConfiguratorSortableSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The sortable settings.</param>
        public PivotConfiguratorSortableSettingsBuilder(PivotConfiguratorSortableSettings container)
        {
            // Every setter writes into this sortable settings object.
            this.Container = container;
        }
        
        protected PivotConfiguratorSortableSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets whether the tabstrip items should support unsort.
        /// </summary>
        /// <param name="value">When true, the PivotConfigurator tabstrip items will support unsort.</param>
        public PivotConfiguratorSortableSettingsBuilder AllowUnsort(bool value)
        {
            this.Container.AllowUnsort = value;
            return this;
        }

        /// <summary>
        /// Sets whether the tabstrip items should support unsort.
        /// </summary>
        public PivotConfiguratorSortableSettingsBuilder AllowUnsort()
        {
            // Shorthand for AllowUnsort(true).
            this.Container.AllowUnsort = true;
            return this;
        }
    }
}
