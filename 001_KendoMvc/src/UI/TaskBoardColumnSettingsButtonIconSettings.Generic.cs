using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the icon settings for task board column settings button.
    /// </summary>
    public class TaskBoardColumnSettingsButtonIconSettings<TCard, TColumn> where TCard : class where TColumn : class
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
        /// Returns a new dictionary each call, so editing the result leaves this object unchanged.
        /// Options that are not set are omitted rather than sent as null values.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Checking for null first keeps HasValue from being called on a null name.
            if (Name != null && Name.HasValue())
            {
                result["name"] = Name;
            }

            // The variant key appears only when a variant is set, and holds its serialized form.
            if (Variant != null)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }

    }
}
