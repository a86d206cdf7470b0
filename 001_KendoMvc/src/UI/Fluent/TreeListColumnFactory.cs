namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Adds columns to the tree list, in call order.
    /// </summary>
    public class TreeListColumnFactory<T> : IHideObjectMembers where T : class
    {
        private readonly TreeList<T> treeList;

        public TreeListColumnFactory(TreeList<T> treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumnBuilder<T> Add()
        {
            var column = new TreeListColumn<T> { TreeList = treeList };

            treeList.Columns.Add(column);

            return new TreeListColumnBuilder<T>(column);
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
