namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the <see cref="TreeListToolbarIconSettings{T}"/>.\
    /// </summary>
    public class TreeListToolbarIconSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Constructs the <see cref="TreeListToolbarIconSettingsBuilder{T}"/>
        /// </summary>
        /// <param name="container">the container that has to be configured.</param>
        public TreeListToolbarIconSettingsBuilder(TreeListToolbarIconSettings<T> container)
        {
            // Setters write straight into this container, so its values reflect every chained call
            // made on the builder.
            Container = container;
        }

        /// <summary>
        /// The container that has to be configured.
        /// </summary>
        protected TreeListToolbarIconSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the <see cref="TreeListToolbarIconSettings{T}.Name"/> property
        /// </summary>
        /// <param name="value">The name of the icon.</param>
        public TreeListToolbarIconSettingsBuilder<T> Name(string value)
        {
            Container.Name = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="TreeListToolbarIconSettings{T}.Variant"/> property
        /// </summary>
        /// <param name="value">The variant of the icon.</param>
        public TreeListToolbarIconSettingsBuilder<T> Variant(string value)
        {
            // The variant is passed through as a string unchanged; nothing here checks it against
            // IconVariant values.
            Container.Variant = value;

            return this;
        }
    }
}
