namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets how a gantt column sorts.
    /// </summary>
    public class GanttColumnSortableSettingsBuilder : IHideObjectMembers
    {
        private readonly GanttColumnSortableSettings container;

        public GanttColumnSortableSettingsBuilder(GanttColumnSortableSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The name of the JavaScript function that compares two items.
        /// </summary>
        public GanttColumnSortableSettingsBuilder Compare(string handler)
        {
            container.Compare.HandlerName = handler;
            return this;
        }
    }
}
