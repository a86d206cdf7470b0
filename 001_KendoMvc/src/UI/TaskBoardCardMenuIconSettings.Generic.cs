using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the icon settings for task board card menus.
    /// </summary>
    public class TaskBoardCardMenuIconSettings<TCard, TColumn> where TCard : class where TColumn : class
    {
        /// Returns the serialized entity.
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The icon name.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Sets the visual style of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        public TaskBoard<TCard, TColumn>? TaskBoard { get; set; }

        /// <summary>
        /// Builds a new dictionary on every call, so callers can change the result without
        /// affecting this object. Options that are not set are left out entirely rather than sent
        /// as null.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // The null test runs first, so HasValue is never called on a null name.
            if (Name != null && Name.HasValue())
            {
                result["name"] = Name;
            }

            // The variant is written only when set, in its own serialized form.
            if (Variant != null)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }

    }
}
