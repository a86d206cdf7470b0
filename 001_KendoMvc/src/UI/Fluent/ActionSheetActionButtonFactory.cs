namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Defines the fluent interface for creating an action button for the <see cref="ActionSheet" />.
    /// </summary>
    public class ActionSheetActionButtonFactory : IHideObjectMembers
    {
        private readonly List<ActionSheetActionButton> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetActionButtonFactory" /> class.
        /// </summary>
        /// <param name="container">The action button items.</param>
        public ActionSheetActionButtonFactory(List<ActionSheetActionButton> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Appends an action button to th action sheet.
        /// </summary>
        public virtual ActionSheetActionButtonBuilder Add()
        {
            // The button is appended before it is configured, so it is in the list even if the
            // returned builder is never used. List order follows the Add calls.
            var settings = new ActionSheetActionButton();

            container.Add(settings);

            return new ActionSheetActionButtonBuilder(settings);
        }
    }
}
