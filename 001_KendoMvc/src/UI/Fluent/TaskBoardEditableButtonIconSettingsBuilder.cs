namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the editable settings buttons icon.
    /// </summary>
    /// <typeparam name="TCard">The type of the card.</typeparam>
    /// <typeparam name="TColumn">The type of the column.</typeparam>
    public class TaskBoardEditableButtonIconSettingsBuilder<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardEditableButtonIconSettingsBuilder{TCard, TColumn}"/> class.
        /// </summary>
        public TaskBoardEditableButtonIconSettingsBuilder(TaskBoardEditableButtonIconSettings settings)
        {
            // Holds the parent editable button's IconSettings by reference, so changes made here
            // apply to that button directly.
            container = settings;
        }

        private readonly TaskBoardEditableButtonIconSettings container;

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        public TaskBoardEditableButtonIconSettingsBuilder<TCard, TColumn> Name(string value)
        {
            // The name is stored unchecked; a later call overwrites it, and the builder is
            // returned for chaining.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the style variant of the icon.
        /// </summary>
        public TaskBoardEditableButtonIconSettingsBuilder<TCard, TColumn> Variant(IconVariant value)
        {
            // Typed as IconVariant, the same as the card menu and column settings icon builders.
            container.Variant = value;
            return this;
        }
    }
}
