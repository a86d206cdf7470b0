namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring a grid data key.
    /// </summary>
    public class GridDataKeyBuilder<TModel> : IHideObjectMembers
        where TModel : class
    {
        private readonly IGridDataKey<TModel> dataKey;

        public GridDataKeyBuilder(IGridDataKey<TModel> dataKey)
        {
            this.dataKey = dataKey;
        }
    }
}
