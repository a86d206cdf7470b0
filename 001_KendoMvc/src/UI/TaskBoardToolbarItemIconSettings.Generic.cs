/*
 * Builds a string-keyed dictionary from an icon's name and variant, writing each key only when its
 * string passes HasValue. Serialize simply exposes the overridable SerializeSettings. The
 * TaskBoard property is not used by this serialization.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    
    
    public class TaskBoardToolbarItemIconSettings<TCard, TColumn>
        where TCard : class
        where TColumn : class
    {
        public string Name { get; set; }

        public string Variant { get; set; }

        public TaskBoard<TCard, TColumn> TaskBoard { get; set; }

        protected virtual Dictionary<string,object> SerializeSettings()
        {
            var settings = new Dictionary<string,object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                // Variant is a plain string here, so it is copied through unchanged, not
                // converted.
                settings["variant"] = Variant;
            }

            return settings;
        }
        /// <summary>
        /// Each call builds a new dictionary, so callers may modify the result freely.
        /// </summary>
        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }
    }
}
