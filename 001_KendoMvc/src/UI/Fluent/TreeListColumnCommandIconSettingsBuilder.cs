namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the <see cref="TreeListColumnCommandIconSettings{T}"/>.\
    /// </summary>
    public class TreeListColumnCommandIconSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Constructs the <see cref="TreeListColumnCommandIconSettingsBuilder{T}"/>
        /// </summary>
        /// <param name="container">the container that has to be configured.</param>
        public TreeListColumnCommandIconSettingsBuilder(TreeListColumnCommandIconSettings<T> container)
        {
            // The builder holds a reference to this container, so every setter below edits the
            // caller's settings object in place rather than a copy.
            Container = container;
        }

        /// <summary>
        /// The container that has to be configured.
        /// </summary>
        protected TreeListColumnCommandIconSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the <see cref="TreeListColumnCommandIconSettings{T}.Name"/> property
        /// </summary>
        /// <param name="value">The name of the icon.</param>
        public TreeListColumnCommandIconSettingsBuilder<T> Name(string value)
        {
            Container.Name = value;

            // Returning this lets calls chain, e.g. Name(...).Variant(...), all on the same
            // container.
            return this;
        }

        /// <summary>
        /// Sets the <see cref="Variant"/> property
        /// </summary>
        /// <param name="value">The variant of the icon.</param>
        public TreeListColumnCommandIconSettingsBuilder<T> Variant(IconVariant value)
        {
            // Here the variant is the IconVariant enum, unlike the toolbar builder, which takes a
            // free string.
            Container.Variant = value;

            return this;
        }
    }
}
