/*
 * Turns on smart paste for the enclosing form by registering as its SmartPaste. Serialize lists
 * the serialized settings of the nested form fields under "formFields" when there are any.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;form-smart-paste&gt; of a form: turns smart paste on, with the form fields that
    /// a nested &lt;form-fields&gt; describes.
    /// </summary>
    [HtmlTargetElement("form-smart-paste", ParentTag = "kendo-form", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("form-fields")]
    [SuppressTagRendering]
    public class FormSmartPasteTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Not bound from an attribute. When it is null or empty, no "formFields" key is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public SmartPasteButtonFormFieldsTagHelper FormFields { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing form, smart paste is not attached anywhere.
            if (context.Items.TryGetValue(typeof(FormTagHelper), out var form))
            {
                (form as FormTagHelper).SmartPaste = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (FormFields != null && FormFields.Any())
            {
                // Select is lazy, so each field is serialized when the sequence is enumerated.
                settings["formFields"] = FormFields.Select(field => field.Serialize());
            }

            return settings;
        }
    }
}
