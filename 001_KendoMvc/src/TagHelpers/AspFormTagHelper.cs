using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// ASP TagHelper for the kendo-form.
    /// </summary>
    [HtmlTargetElement("wizard-step-form")]
    [HtmlTargetElement("kendo-form")]
    public class AspFormTagHelper : Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AspFormTagHelper" /> class.
        /// </summary>
        /// <param name="generator">The generator.</param>
        public AspFormTagHelper(IHtmlGenerator generator)
            : base(generator)
        {
        }
    }
}
