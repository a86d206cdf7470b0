using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the Fluent API for configuring the <see cref="PivotDataSource"/>.
    /// </summary>
    public class PivotCustomDataSourceV2Builder : PivotCustomDataSourceBuilderBase<PivotCustomDataSourceV2Builder>
    {
        /// <summary>
        /// Passing this class as the type argument lets the base class's fluent methods return
        /// PivotCustomDataSourceV2Builder, so chained calls keep the derived type. All
        /// configuration lands in the supplied dataSource.
        /// </summary>
        public PivotCustomDataSourceV2Builder(PivotDataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator) : base(dataSource, viewContext, urlGenerator) { }
    }
}
