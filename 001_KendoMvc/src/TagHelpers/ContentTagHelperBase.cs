/*
 * Base tag helper whose processing sets the output tag name to null, so the element's own tag is
 * not written and only its content remains.
 */
using System.Text.Encodings.Web;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    public class ContentTagHelperBase : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = null;
        }
    }
}
