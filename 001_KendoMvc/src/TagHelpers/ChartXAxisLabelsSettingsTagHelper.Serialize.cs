/*
 * Builds the labels' client option dictionary from the property settings, an optional visual
 * handler and any captured labels-template content.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.Extensions;
    using Microsoft.Extensions.Caching.Memory;
    using Microsoft.AspNetCore.Html;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    public partial class ChartXAxisLabelsSettingsTagHelper 
    {
        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();
            if (Visual?.HasValue() == true)
                result["visual"] = CreateHandler(Visual);
            // SerializeTemplates yields a template entry only when Templates holds the
            // labels-template key; otherwise nothing is merged.
            result.Merge(SerializeTemplates());
            return result;
        }
    }
}
