/*
 * Each Add call appends a new column to the list it was given and returns a builder for that
 * column. Columns therefore keep the order of the calls, and earlier ones are never removed here.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the columns of a multi-column combo box.
    /// </summary>
    public class MultiColumnComboBoxColumnFactory : IHideObjectMembers
    {
        private readonly List<MultiColumnComboBoxColumn> container;

        public MultiColumnComboBoxColumnFactory(List<MultiColumnComboBoxColumn> container)
        {
            // Keeps the caller's list itself, not a copy, so appends reach the component's
            // Columns.
            this.container = container;
        }

        public MultiColumnComboBoxColumnBuilder Add()
        {
            var item = new MultiColumnComboBoxColumn();
            container.Add(item);
            return new MultiColumnComboBoxColumnBuilder(item);
        }
    }
}
