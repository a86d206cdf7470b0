/*
 * Builds a string-keyed dictionary from an icon's name and optional variant. Serialize forwards to
 * the overridable SerializeSettings, which adds only the keys whose values are set. The TaskBoard
 * reference is stored but not read here.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    
    
    public class TaskBoardPreviewPaneButtonIconSettings<TCard, TColumn> 
        where TCard : class
        where TColumn : class
    {
        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public TaskBoard<TCard, TColumn> TaskBoard { get; set; }

        protected virtual Dictionary<string,object> SerializeSettings()
        {
            var settings = new Dictionary<string,object>();

            // A null name, or one HasValue rejects, leaves the "name" key out entirely.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The enum goes through its Serialize extension instead of being stored as the raw
                // enum value.
                settings["variant"] = Variant.Serialize();
            }
            return settings;
        }
    }
}
