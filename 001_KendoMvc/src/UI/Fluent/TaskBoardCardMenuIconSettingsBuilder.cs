namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the <see cref="TaskBoardCardMenuIconSettings"/>.
    /// </summary>
    /// <typeparam name="TCard">The type of the card.</typeparam>
    /// <typeparam name="TColumn">The type of the column.</typeparam>
    public class TaskBoardCardMenuIconSettingsBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardCardMenuIconSettingsBuilder{TCard, TColumn}"/> class.
        /// </summary>
        public TaskBoardCardMenuIconSettingsBuilder(TaskBoardCardMenuIconSettings settings)
        {
            // The settings object is held by reference, so every setter changes the caller's
            // instance rather than a copy.
            container = settings;
        }

        private readonly TaskBoardCardMenuIconSettings container;

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        public TaskBoardCardMenuIconSettingsBuilder<TCard, TColumn> Name(string value)
        {
            // The value is stored as given, with no check for null or empty; calling Name again
            // overwrites the earlier value.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Sets the style variant of the icon.
        /// </summary>
        public TaskBoardCardMenuIconSettingsBuilder<TCard, TColumn> Variant(IconVariant value)
        {
            // Takes the IconVariant type, so only values of that type can be passed, unlike the
            // string-based tab strip variant.
            container.Variant = value;

            return this;
        }
    }
}
