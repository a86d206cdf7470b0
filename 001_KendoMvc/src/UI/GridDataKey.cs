namespace Kendo.Mvc.UI
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// A grid data key read from the model through a typed member expression.
    /// </summary>
    public class GridDataKey<TModel, TValue> : ModelDataKey<TModel, TValue>, IGridDataKey<TModel>
        where TModel : class
    {
        public GridDataKey(Expression<Func<TModel, TValue>> expression)
            : base(expression)
        {
        }
    }
}
