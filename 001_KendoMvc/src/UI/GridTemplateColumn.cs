namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// A column whose cells come from a template rather than a member.
    /// </summary>
    public class GridTemplateColumn<T> : GridColumnBase<T>, IGridTemplateColumn<T> where T : class
    {
        public GridTemplateColumn(Grid<T> grid, Action<T> template) : base(grid)
        {
            Template = template;
        }

        public Action<T> Template { get; set; }
    }
}
