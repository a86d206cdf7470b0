using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using System.ComponentModel;

using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{

    /// <summary>
    /// Configures the schema of the data payload
    /// </summary>
    [HtmlTargetElement("form-field", ParentTag = "form-fields", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    
    public class SmartPasteButtonFormFieldTagHelper : TagHelperCollectionItemBase
    {
        public SmartPasteButtonFormFieldTagHelper()
        {			    
        }

        public async override Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Each field appends itself to the enclosing collection in document order; that order is
        /// the order of the serialized list.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            // Get the SmartPasteButtonFormFieldsTagHelper we added in the Init method.
            Type typeofParent = typeof(SmartPasteButtonFormFieldsTagHelper);

            // Without the collection in the context, the field is dropped without an error.
            if (context.Items.ContainsKey(typeofParent))
            {
                (context.Items[typeofParent] as SmartPasteButtonFormFieldsTagHelper).Add(this);
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        
        /// <summary>
        /// The name of the model property used to build the grid binding
        /// </summary>
        public string Field { get; set; }
        /// <summary>
        /// The property type
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// The property description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Allowed values that the grid should autocomplete
        /// </summary>
        public string[] AllowedValues { get; set; }

        /// <summary>
        /// Keys are written only for values that are set, so a field with nothing set serializes as
        /// an empty dictionary. It still counts as a list entry.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            
            if (Field.HasValue())
            {
                settings["field"] = Field;
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Description.HasValue())
            {
                settings["description"] = Description;
            }
            // Null and zero-length arrays are both left out. The array is passed by reference, not
            // copied.
            if (AllowedValues?.Any() == true)
            {
                settings["allowedValues"] = AllowedValues;
            }
            return settings;            
        }
    }
}
