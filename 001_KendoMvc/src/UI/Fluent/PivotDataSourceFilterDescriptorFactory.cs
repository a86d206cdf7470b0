namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Pivot data source filter descriptor factory
    /// </summary>
    public class PivotDataSourceFilterDescriptorFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotDataSourceFilterDescriptorFactory"/> class.
        /// </summary>
        /// <param name="filters">The filter descriptors.</param>
        public PivotDataSourceFilterDescriptorFactory(IList<IFilterDescriptor> filters)
        {
            // Keeps the caller's list, and every created filter is added to it.
            Filters = filters;
        }

        /// <summary>
        /// Gets or sets the filter descriptors.
        /// </summary>
        /// <value>
        /// The filters.
        /// </value>
        protected IList<IFilterDescriptor> Filters
        {
            get;
            private set;
        }


        /// <summary>
        /// Adds a new string filter description.
        /// </summary> 
        public virtual PivotDataSourceFilterStringDescriptorBuilder Add(string field)
        {
            return new PivotDataSourceFilterStringDescriptorBuilder(CreateFilter(field));
        } 

        /// <summary>
        /// Creates the filter.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>The filter descriptor</returns>
        protected virtual FilterDescriptor CreateFilter(string field)
        { 
            // Only Member is set here. The returned builder fills in the rest while the filter is
            // already in the list.
            var filter = new FilterDescriptor
            {
                Member = field,
            };

            // The filter is added before it is configured, so one started with Add stays in the
            // list even if the chain sets nothing more.
            Filters.Add(filter);
            return filter;
        }
    }
}
