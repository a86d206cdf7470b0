/*
 * Builds a string-keyed dictionary from a text area prefix icon's name and optional variant. Only
 * the values that are set become keys, so an unconfigured icon yields an empty dictionary. The
 * TextArea reference is not serialized.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    
    
    public class TextAreaPrefixOptionsIconSettings 
    {
        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public TextArea TextArea { get; set; }

        protected virtual Dictionary<string,object> SerializeSettings()
        {
            var settings = new Dictionary<string,object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Checking HasValue first keeps a null Variant out of the output, rather than writing
            // a "variant" key.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }
            return settings;
        }
    }
}
