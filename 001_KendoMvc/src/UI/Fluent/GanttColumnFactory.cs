/*
 * Adds gantt columns to a list owned by the caller. Each method creates a column, appends it
 * through Add and returns a builder over that same column, so later builder calls change the
 * column already in the list. Column order follows call order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds columns to the gantt's task list.
    /// </summary>
    public class GanttColumnFactory<TTaskModel, TDependenciesModel> : IHideObjectMembers
        where TTaskModel : class, IGanttTask
        where TDependenciesModel : class, IGanttDependency
    {
        private readonly List<GanttColumnBase<TTaskModel>> columns;

        public GanttColumnFactory(List<GanttColumnBase<TTaskModel>> columns)
        {
            this.columns = columns;
        }

        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Bound(string memberName)
        {
            return Add(new GanttBoundColumn<TTaskModel>(memberName));
        }

        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Bound<TValue>(Expression<Func<TTaskModel, TValue>> expression)
        {
            // The expression is reduced to a member name and routed through the string overload,
            // so both forms create the same kind of column.
            return Bound(expression.MemberWithoutInstance());
        }

        /// <summary>
        /// A column that lists the resources assigned to each task.
        /// </summary>
        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Resources(string memberName)
        {
            return Add(new GanttResourceColumn<TTaskModel>(memberName));
        }

        private GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Add(GanttColumnBase<TTaskModel> column)
        {
            // No duplicate check: binding the same member twice adds two columns.
            columns.Add(column);

            return new GanttBoundColumnBuilder<TTaskModel, TDependenciesModel>(column);
        }
    }
}
