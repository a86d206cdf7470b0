namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the column settings buttons icon.
    /// </summary>
    /// <typeparam name="TCard">The type of the card.</typeparam>
    /// <typeparam name="TColumn">The type of the column.</typeparam>
    public class TaskBoardColumnSettingsButtonIconSettingsBuilder<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardColumnSettingsButtonIconSettingsBuilder{TCard, TColumn}"/> class.
        /// </summary>
        public TaskBoardColumnSettingsButtonIconSettingsBuilder(TaskBoardColumnSettingsButtonIconSettings settings)
        {
            // Keeps a reference to the settings owned by the parent button, so changes made here
            // show up on that button's IconSettings.
            container = settings;
        }

        private readonly TaskBoardColumnSettingsButtonIconSettings container;

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        public TaskBoardColumnSettingsButtonIconSettingsBuilder<TCard, TColumn> Name(string value)
        {
            // Stored unchecked; a repeated call replaces the name, and the builder is returned so
            // calls can be chained.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the style variant of the icon.
        /// </summary>
        public TaskBoardColumnSettingsButtonIconSettingsBuilder<TCard, TColumn> Variant(IconVariant value)
        {
            // Variant is typed as IconVariant, matching the other TaskBoard icon builders.
            container.Variant = value;
            return this;
        }
    }
}
