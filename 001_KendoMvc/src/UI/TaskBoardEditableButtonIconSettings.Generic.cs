using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the icon settings for task board editable buttons.
    /// </summary>
    public class TaskBoardEditableButtonIconSettings<TCard, TColumn> where TCard : class where TColumn : class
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
        /// Each call creates a new dictionary, so changes to the result do not affect this object.
        /// Options that are not set produce no key at all instead of a null entry.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // The null check comes first so HasValue never sees a null name.
            if (Name != null && Name.HasValue())
            {
                result["name"] = Name;
            }

            // The variant is added only when set, using its serialized form.
            if (Variant != null)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }

    }
}
