using System.Collections.Generic;
using System.Linq.Expressions;
using Kendo.Mvc.Extensions;
namespace Kendo.Mvc.UI
{
    public class PropertyGridContextMenuBodyIconSettings<T> where T : class
    {
        public string Name { get; set; }
        public IconVariant? Variant { get; set; }
        public PropertyGrid<T> PropertyGrid { get; set; }
        /// <summary>
        /// Only settings that are set become keys, so an empty or null Name and a null Variant are
        /// omitted; with neither set the dictionary is empty.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }

        /// <summary>
        /// Public entry that defers to the overridable SerializeSettings, letting subclasses change
        /// the output.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }
}
