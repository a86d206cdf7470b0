using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Stack.
    /// </summary>
    public class ChartSeriesStackSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the group name in which the
        /// series is stacked.
        /// 
        /// By default all series that belong to the same chart are stacked
        /// together in one stack.
        /// </summary>
        public string Group
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the type of the stack configuration. The
        /// valid values are
        /// <c>normal</c>,
        /// <c>100%</c>.
        /// </summary>
        public ChartStackType? Type
        {
            get;
            set;
        }

        /// <summary>
        /// Sets whether the series in stack ignore the rendering
        /// if configured to render them in separate groups.
        /// </summary>
        public bool? Enabled
        {
            get;
            set;
        }

        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Group and type are written only when set. With neither set, the result is an empty
        /// dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // Group is sent only when HasValue() accepts it. A null Group adds no key.
            if (Group?.HasValue() == true)
            {
                result["group"] = Group;
            }
            // Type is converted by Serialize() to its client value instead of being stored as the
            // enum.
            if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }
            return result;
        }
    }
}
