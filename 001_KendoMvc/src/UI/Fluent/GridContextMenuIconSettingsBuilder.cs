/*
 * Fluent builder that sets Name and Variant on the icon settings given to its constructor,
 * returning itself so calls can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridContextMenuIconSettingsBuilder
    {
        public GridContextMenuIconSettingsBuilder(GridContextMenuIconSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Assigned only in the constructor, and readable by subclasses.
        /// </summary>
        protected GridContextMenuIconSettings Container { get; private set; }

        public GridContextMenuIconSettingsBuilder Name(string value)
        {
            Container.Name = value;

            return this;
        }

        public GridContextMenuIconSettingsBuilder Variant(string value)
        {
            Container.Variant = value;

            return this;
        }
    }
}
