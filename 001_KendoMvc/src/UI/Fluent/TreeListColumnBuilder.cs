/*
 * Fluent setters for one tree list column. Every method writes straight to the TreeListColumn
 * passed to the constructor and returns this builder, so calls chain and a later call to the same
 * setter replaces the earlier value. The builder keeps no state of its own beyond that shared
 * column. The Command overloads are the only methods that append rather than overwrite: they add
 * entries to the column's command list in call order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a column of the tree list.
    /// </summary>
    public class TreeListColumnBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The column belongs to the caller, and every setter changes it in place.
        /// </summary>
        private readonly TreeListColumn<T> column;

        public TreeListColumnBuilder(TreeListColumn<T> column)
        {
            this.column = column;
        }

        public TreeListColumnBuilder<T> Field(string value)
        {
            column.Field = value;
            return this;
        }

        public TreeListColumnBuilder<T> Title(string value)
        {
            column.Title = value;
            return this;
        }

        public TreeListColumnBuilder<T> Width(int pixels)
        {
            // Integer widths get a "px" suffix, so 120 becomes "120px". The string overload stores
            // its value unchanged, so units such as "20%" pass through as written.
            column.Width = pixels + "px";
            return this;
        }

        public TreeListColumnBuilder<T> Width(string value)
        {
            column.Width = value;
            return this;
        }

        public TreeListColumnBuilder<T> Format(string value)
        {
            column.Format = value;
            return this;
        }

        public TreeListColumnBuilder<T> Template(string value)
        {
            column.Template = value;
            return this;
        }

        public TreeListColumnBuilder<T> HeaderTemplate(string value)
        {
            column.HeaderTemplate = value;
            return this;
        }

        /// <summary>
        /// Whether the column shows the expand arrows of the hierarchy.
        /// </summary>
        public TreeListColumnBuilder<T> Expandable(bool value)
        {
            column.Expandable = value;
            return this;
        }

        public TreeListColumnBuilder<T> Hidden(bool value)
        {
            column.Hidden = value;
            return this;
        }

        public TreeListColumnBuilder<T> Sortable(bool value)
        {
            column.Sortable = value;
            return this;
        }

        public TreeListColumnBuilder<T> Filterable(bool value)
        {
            column.Filterable = value;
            return this;
        }

        public TreeListColumnBuilder<T> Encoded(bool value)
        {
            column.Encoded = value;
            return this;
        }

        /// <summary>
        /// The row commands the column shows, by name: "edit", "destroy", "createChild".
        /// </summary>
        public TreeListColumnBuilder<T> Command(params string[] names)
        {
            // Each name adds a new command, and names are not checked against the list. Repeating
            // a name, or calling Command twice, adds duplicates. A call with no names adds
            // nothing.
            foreach (var name in names)
            {
                column.Command.Add(new TreeListColumnCommand<T> { Name = name });
            }
            return this;
        }

        /// <summary>
        /// A row command with its text or icon set by the configurator.
        /// </summary>
        public TreeListColumnBuilder<T> Command(string name, System.Action<TreeListColumnCommandBuilder<T>> configurator)
        {
            // The command is added to the column before the configurator runs, so it stays in the
            // list even if the configurator throws.
            var command = new TreeListColumnCommand<T> { Name = name };
            column.Command.Add(command);
            // The configurator edits the same command object that is already in the list, so its
            // text and icon take effect without adding it again.
            configurator(new TreeListColumnCommandBuilder<T>(command));
            return this;
        }
    }
}
