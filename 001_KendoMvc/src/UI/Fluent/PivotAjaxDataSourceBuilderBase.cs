namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Pivot Data source builder
    /// </summary>
    /// <typeparam name="TModel">Model</typeparam>
    /// <typeparam name="TBuilder">Builder type</typeparam>
    public abstract class PivotAjaxDataSourceBuilderBase<TModel, TBuilder>
        where TModel : class
        where TBuilder : PivotAjaxDataSourceBuilderBase<TModel, TBuilder>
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
        /// Initializes a new instance of the <see cref="PivotAjaxDataSourceBuilderBase{TModel,TBuilder}"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="viewContext">The view context.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public PivotAjaxDataSourceBuilderBase(PivotDataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            // Every fluent method writes into dataSource. In this class, viewContext and
            // urlGenerator are only handed on to the transport builder.
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
            this.dataSource = dataSource;
        }

        #endregion

        #region Fluent interface

        /// <summary>
        /// Manually configures the event handlers.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public TBuilder Events(System.Action<DataSourceEventBuilder> configurator)
        {
            // Each call wraps the same Events object, so repeated calls work on one collection
            // rather than starting a fresh one.
            configurator.Invoke(new DataSourceEventBuilder(dataSource.Events));

            return (TBuilder)this;
        }

        /// <summary>
        /// Configures the data transport.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public TBuilder Transport(System.Action<PivotAjaxDataSourceTransportBuilder> configurator)
        {
            // The transport builder gets the view context and URL generator together with the
            // Transport object it configures.
            configurator.Invoke(new PivotAjaxDataSourceTransportBuilder(dataSource.Transport, viewContext, urlGenerator));

            return (TBuilder)this;
        }

        /// <summary>
        /// Defines the columns in the pivot data source.
        /// </summary>
        /// <param name="addColumnAction">The add column action</param>
        public TBuilder Columns(System.Action<PivotDataSourceColumnFactory> addColumnAction)
        {
            // The factory writes into dataSource.Columns directly, so calling Columns twice works
            // on the same list.
            var columnFactory = new PivotDataSourceColumnFactory(dataSource.Columns);

            addColumnAction.Invoke(columnFactory);

            return (TBuilder)this;
        }

        /// <summary>
        /// Defines the Rows in the pivot data source.
        /// </summary>
        /// <param name="addRowAction">The add row action</param>
        public TBuilder Rows(System.Action<PivotDataSourceRowFactory> addRowAction)
        {
            // Rows are written into dataSource.Rows the same way columns are.
            var rowFactory = new PivotDataSourceRowFactory(dataSource.Rows);

            addRowAction.Invoke(rowFactory);

            return (TBuilder)this;
        }

        /// <summary>
        /// Defines the measures in the pivot data source.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public TBuilder Measures(System.Action<PivotDataSourceMeasureBuilder> configurator)
        {
            configurator.Invoke(new PivotDataSourceMeasureBuilder(dataSource.Measure));

            return (TBuilder)this;
        }

        /// <summary>
        /// Defines the the sort expression of the pivot data source.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public TBuilder Sort(System.Action<DataSourceSortDescriptorFactory<TModel>> configurator)
        {
            // Sort descriptors go straight into dataSource.OrderBy.
            configurator.Invoke(new DataSourceSortDescriptorFactory<TModel>(dataSource.OrderBy));

            return (TBuilder)this;
        }

        /// <summary>
        /// Configures the filters of the pivot data source.
        /// </summary>
        /// <param name="configurator">The configurator</param>
        public TBuilder Filter(System.Action<DataSourceFilterDescriptorFactory<TModel>> configurator)
        {
            // Top-level filters are always joined with And. This overwrites any operator set
            // earlier, including one that came with Filter(CompositeFilterDescriptor).
            dataSource.AjaxFilters.LogicalOperator = FilterCompositionLogicalOperator.And;
            
            // The factory fills a local list first, so each entry can be reshaped before it
            // reaches AjaxFilters.
            IList<IFilterDescriptor> descriptors = new List<IFilterDescriptor>();

            configurator.Invoke(new DataSourceFilterDescriptorFactory<TModel>(descriptors));

            // Only CompositeFilterDescriptor entries are read from the list. Results are appended,
            // so repeated calls accumulate.
            foreach (var item in descriptors.OfType<CompositeFilterDescriptor>())
            {
                // A composite with several children is kept whole so that its own operator
                // applies. A composite with one child is unwrapped, so a group holding only Price
                // > 10 is added as that single condition.
                if (item.FilterDescriptors.Count > 1)
                {
                    dataSource.AjaxFilters.FilterDescriptors.Add(item);
                }
                else
                {
                    dataSource.AjaxFilters.FilterDescriptors.Add(item.FilterDescriptors[0]);
                }
            }

            return (TBuilder)this;
        }

        /// <summary>
        /// Configures the filters of the pivot data source.
        /// </summary>
        /// <param name="value">The filter descriptor</param>
        public TBuilder Filter(CompositeFilterDescriptor value)
        {
            // Replaces AjaxFilters as a whole, dropping filters added by earlier
            // Filter(configurator) calls. A later configurator call appends to this object and
            // resets its operator to And.
            dataSource.AjaxFilters = value;

            return (TBuilder)this;
        }
        #endregion
    }
}
