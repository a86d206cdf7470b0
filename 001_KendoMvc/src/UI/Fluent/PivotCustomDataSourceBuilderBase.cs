namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Pivot custom data source builder
    /// </summary>
    /// <typeparam name="Tbuilder">Builder type</typeparam>
    public class PivotCustomDataSourceBuilderBase<Tbuilder>
        where Tbuilder : PivotCustomDataSourceBuilderBase<Tbuilder>
    {
        /// <summary>
        /// The data source.
        /// </summary>
        protected readonly PivotDataSource dataSource;

        /// <summary>
        /// The URL generator.
        /// </summary>
        protected readonly IUrlGenerator urlGenerator;

        /// <summary>
        /// The view context.
        /// </summary>
        protected readonly ViewContext viewContext;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PivotCustomDataSourceBuilderBase{TBuilder}"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="viewContext">The view context.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public PivotCustomDataSourceBuilderBase(PivotDataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            // Every method writes into dataSource. viewContext and urlGenerator are only passed on
            // to the transport builder.
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
            this.dataSource = dataSource;

            // Custom data sources turn SerializeEmptyPrefix off as soon as the builder exists,
            // before any configurator runs. A later Transport configurator works on the same
            // Transport object.
            this.dataSource.Transport.SerializeEmptyPrefix = false;
        }

        #endregion

        #region Fluent interface

        /// <summary>
        /// Manually configures the event handlers.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public Tbuilder Events(System.Action<DataSourceEventBuilder> configurator)
        {
            // Each call wraps the same Events object, so repeated calls act on one collection.
            configurator.Invoke(new DataSourceEventBuilder(dataSource.Events));

            return (Tbuilder)this;
        }

        /// <summary>
        /// Configures the data transport.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public Tbuilder Transport(System.Action<PivotCustomDataSourceTransportBuilder> configurator)
        {
            // The custom transport builder receives the Transport whose SerializeEmptyPrefix the
            // constructor has already cleared.
            configurator.Invoke(new PivotCustomDataSourceTransportBuilder(dataSource.Transport, viewContext, urlGenerator));

            return (Tbuilder)this;
        }

        /// <summary>
        /// Defines the columns in the pivot data source.
        /// </summary>
        /// <param name="addColumnAction">The add column action</param>
        public Tbuilder Columns(System.Action<PivotDataSourceColumnFactory> addColumnAction)
        {
            // Columns and Rows write directly into the data source lists, so repeated calls act on
            // the same lists.
            var columnFactory = new PivotDataSourceColumnFactory(dataSource.Columns);

            addColumnAction.Invoke(columnFactory);

            return (Tbuilder)this;
        }

        /// <summary>
        /// Defines the Rows in the pivot data source.
        /// </summary>
        /// <param name="addRowAction">The add row action</param>
        public Tbuilder Rows(System.Action<PivotDataSourceRowFactory> addRowAction)
        {
            var rowFactory = new PivotDataSourceRowFactory(dataSource.Rows);

            addRowAction.Invoke(rowFactory);

            return (Tbuilder)this;
        }

        /// <summary>
        /// Defines the measures in the pivot data source.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public Tbuilder Measures(System.Action<PivotDataSourceMeasureBuilder> configurator)
        {
            configurator.Invoke(new PivotDataSourceMeasureBuilder(dataSource.Measure));

            return (Tbuilder)this;
        }

        /// <summary>
        /// Configures the filters of the pivot data source.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public Tbuilder Filter(System.Action<DataSourceFilterDescriptorFactory<object>> configurator)
        {
            // Unlike the Ajax builder, filters go straight into dataSource.Filters, typed against
            // object. Nothing here flattens them or sets a logical operator, and this class has no
            // Sort method.
            configurator.Invoke(new DataSourceFilterDescriptorFactory<object>(dataSource.Filters));

            return (Tbuilder)this;
        }
        #endregion
    }
}
