namespace Kendo.Mvc.UI
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// A grid data key of a dynamic model, read by field name at run time.
    /// </summary>
    internal class GridDynamicDataKey : ModelDynamicDataKey, IGridDataKey<object>
    {
        public GridDynamicDataKey(string fieldName, Expression<Func<object, object>> expression)
            : base(fieldName, expression)
        {
        }
    }
}
