namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The items sharing one value (Key) of a grouped member. Items holds the subgroups when
    /// HasSubgroups, else the data items; Aggregates holds member -> function -> value over them.
    /// </summary>
    public class DataSourceGroup
    {
        public string Member { get; set; }

        public object Key { get; set; }

        public bool HasSubgroups { get; set; }

        public int Count { get; set; }

        public IEnumerable Items { get; set; }

        public IDictionary<string, IDictionary<string, object>> Aggregates { get; set; }
    }
}
