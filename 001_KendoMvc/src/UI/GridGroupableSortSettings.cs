using System.Collections.Generic;
using System.ComponentModel;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the sort settings of a group in Kendo Grid groupable.
    /// </summary>
    public class GridGroupableSortSettings : JsonObject
    {
        /// <summary>
        /// Sets the name of a function which is used to compare each group. 
        /// </summary>
        public ClientHandlerDescriptor Compare
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies how to sort the group. Supports the "asc" and "desc" values.
        /// </summary>
        public ListSortDirection? Dir
        {
            get;
            set;
        }

        /// <summary>
        /// Compare starts as an empty descriptor, so Serialize can call HasValue on it without a
        /// null check. Nothing is written until a handler is actually set.
        /// </summary>
        public GridGroupableSortSettings()
        {
            Compare = new ClientHandlerDescriptor();
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Compare.HasValue())
            {
                json["compare"] = Compare;
            }

            if (Dir.HasValue)
            {
                // Any set value other than Ascending, Descending included, is written as "desc".
                json["dir"] = Dir == ListSortDirection.Ascending ? "asc" : "desc";
            }
        }
    }
}
