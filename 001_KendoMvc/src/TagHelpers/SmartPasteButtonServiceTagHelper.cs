/*
 * The self-closing service child of a smart paste button registers itself as the parent's Service
 * when the parent is found in context.Items under its type. It also makes its serialized settings
 * public.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;service&gt; child tag of the &lt;kendo-smartpastebutton&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("service", ParentTag = "kendo-smartpastebutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SmartPasteButtonServiceTagHelper : AIServiceBaseTagHelper
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type typeofParent = typeof(SmartPasteButtonTagHelper);

            // When no parent entry is present, the tag is not attached to anything and no error is
            // raised.
            if (context.Items.ContainsKey(typeofParent))
            {
                (context.Items[typeofParent] as SmartPasteButtonTagHelper).Service = this;
            }
        }

        /// <summary>
        /// Public wrapper that returns the inherited Serialize() result unchanged.
        /// </summary>
        public Dictionary<string, object> SerializeSettings()
        {
            return Serialize();
        }
    }
}
