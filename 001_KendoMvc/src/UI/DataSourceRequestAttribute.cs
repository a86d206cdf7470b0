namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// Marks a <see cref="DataSourceRequest"/> parameter to be filled by <see cref="DataSourceRequestModelBinder"/>.
    /// </summary>
    public class DataSourceRequestAttribute : ModelBinderAttribute
    {
        public DataSourceRequestAttribute()
            : base(typeof(DataSourceRequestModelBinder))
        {
        }
    }
}
