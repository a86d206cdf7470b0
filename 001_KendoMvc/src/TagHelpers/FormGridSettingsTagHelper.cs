namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;grid&gt; layout of a form or of a group item: its columns (a number or nested cols)
    /// and its gutter (a value or a nested gutter).
    /// </summary>
    [HtmlTargetElement("grid", ParentTag = "kendo-form", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("grid", ParentTag = "form-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("cols", "gutter")]
    [SuppressTagRendering]
    public class FormGridSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public FormGridSettingsColsTagHelper Cols { get; set; }

        [HtmlAttributeNotBound]
        public FormGridGutterSettingsTagHelper Gutter { get; set; }

        /// <summary>
        /// The number of columns; nested cols win over it.
        /// </summary>
        [HtmlAttributeName("cols")]
        public double? ColsNumber { get; set; }

        /// <summary>
        /// The gutter as a CSS value; it wins over a nested gutter.
        /// </summary>
        [HtmlAttributeName("gutter")]
        public string GutterValue { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A group item encloses the grid more closely than the form does.
            if (context.Items.TryGetValue(typeof(FormItemTagHelper), out var item))
            {
                (item as FormItemTagHelper).Grid = this;
            }
            else if (context.Items.TryGetValue(typeof(FormTagHelper), out var form))
            {
                (form as FormTagHelper).Grid = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Cols != null && Cols.Any())
            {
                settings["cols"] = Cols.Select(col => col.Serialize());
            }
            else if (ColsNumber.HasValue)
            {
                settings["cols"] = ColsNumber;
            }

            if (GutterValue.HasValue())
            {
                settings["gutter"] = GutterValue;
            }
            else if (Gutter != null)
            {
                var gutter = Gutter.Serialize();
                if (gutter.Any())
                {
                    settings["gutter"] = gutter;
                }
            }

            return settings;
        }
    }
}
