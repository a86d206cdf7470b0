#nullable disable
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    
    /// <summary>
    /// Internal, so only code in this assembly can implement or use it.
    /// </summary>
    internal interface IGridCustomGroupingWrapper
    {
        /// <summary>
        /// The grouped items come back as a non-generic sequence, so callers must cast each
        /// element.
        /// </summary>
        System.Collections.IEnumerable GroupedEnumerable
        {
            // Read-only: this interface gives no way to replace the grouped sequence.
            get;
        }
    }

    /// <summary>
    /// Defines the configuration of a grid data key store.
    /// </summary>
    public interface IGridDataKeyStore
    {
        /// <summary>
        /// Get the route values.
        /// </summary>
        /// <param name="dataItem">The data item.</param>
        /// <returns>Dictionary<string, object>.</returns>
        IDictionary<string, object> GetRouteValues(object dataItem);
        /// <summary>
        /// Gets the data key values.
        /// </summary>
        /// <param name="dataItem">The data item.</param>
        /// <returns>Dictionary<string, object>.</returns>
        IDictionary<string, object> GetDataKeyValues(object dataItem);
        /// <summary>
        /// Gets the data key getters.
        /// </summary>
        /// <value>The data key getters.</value>
        IEnumerable<Func<object, object>> DataKeyGetters { get; }
        /// <summary>
        /// Gets the current data key values.
        /// </summary>
        /// <value>The current data key values.</value>
        IEnumerable<string> CurrentDataKeyValues { get; }
        /// <summary>
        /// Gets the data keys.
        /// </summary>
        /// <returns>IEnumerable<IDataKey>.</returns>
        IEnumerable<IDataKey> GetDataKeys();
    }
}
