namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Adds columns to the tree list, in call order.
    /// </summary>
    public class TreeListColumnFactory<T> : IHideObjectMembers where T : class
    {
        private readonly TreeList<T> treeList;

        private readonly List<TreeListColumn<T>> columns;

        public TreeListColumnFactory(TreeList<T> treeList) : this(treeList, treeList.Columns)
        {
        }

        /// <summary>
        /// Adds to the given list: the tree list's own columns or a column group's.
        /// </summary>
        public TreeListColumnFactory(TreeList<T> treeList, List<TreeListColumn<T>> columns)
        {
            this.treeList = treeList;
            this.columns = columns;
        }

        public TreeListColumnBuilder<T> Add()
        {
            var column = new TreeListColumn<T> { TreeList = treeList };

            columns.Add(column);

            return new TreeListColumnBuilder<T>(column);
        }

        /// <summary>
        /// A column whose header spans the columns the configurator adds.
        /// </summary>
        public TreeListColumnBuilder<T> Group(Action<TreeListColumnFactory<T>> configurator)
        {
            var group = new TreeListColumnGroup<T> { TreeList = treeList };

            columns.Add(group);
            configurator(new TreeListColumnFactory<T>(treeList, group.Columns));

            return new TreeListColumnBuilder<T>(group);
        }

        /// <summary>
        /// A column bound to the member the expression reads.
        /// </summary>
        public TreeListColumnBuilder<T> Add<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add().Field(expression.MemberWithoutInstance());
        }
    }
}
