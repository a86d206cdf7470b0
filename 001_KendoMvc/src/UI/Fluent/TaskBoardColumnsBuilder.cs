/*
 * Lets a view declare TaskBoard columns, each with Text and Status. The constructor assigns one
 * list to the DataSource's Data, and each later Add call appends a new settings object to that
 * same list and returns a builder over it.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardColumnItemSettings
    {
        public string Text { get; set; }

        public string Status { get; set; }
    }

    public class TaskBoardColumnItemBuilder
    {
        private TaskBoardColumnItemSettings Column { get; set; }

        public TaskBoardColumnItemBuilder(TaskBoardColumnItemSettings column)
        {
            Column = column;
        }

        public TaskBoardColumnItemBuilder Text(string value)
        {
            Column.Text = value;
            return this;
        }

        public TaskBoardColumnItemBuilder Status(string value)
        {
            Column.Status = value;
            return this;
        }
    }

    public class TaskBoardColumnsBuilder
    {
        private DataSource Columns { get; set; }
        private List<TaskBoardColumnItemSettings> items { get; set; }

        public TaskBoardColumnsBuilder(DataSource columns)
        {
            items = new List<TaskBoardColumnItemSettings>();
            Columns = columns;

            // The DataSource keeps a reference to this list, not a copy, so columns added later
            // through Add show up in Data with no second assignment.
            columns.Data = items;
        }

        public TaskBoardColumnItemBuilder Add()
        {
            var column = new TaskBoardColumnItemSettings();
            // Appended before it is configured, so a column added with no Text or Status stays in
            // the list with both values null.
            items.Add(column);

            return new TaskBoardColumnItemBuilder(column);
        }
    }
}
