/*
 * Holds the color and opacity of a fill element nested in a midpoint element, attaches itself to
 * the enclosing midpoint tag helper, and turns whichever values were set into a dictionary. Init
 * adds it to the shared context, and AddSelfToParent finds the parent through that same context.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [SuppressTagRendering]
    [HtmlTargetElement("fill", ParentTag = "midpoint")]
    public class DiagramConnectionEditablePointsMidpointFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionEditablePointsMidpointFillSettingsTagHelper() : base()
        {
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content runs any nested tag helpers before base processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DiagramConnectionEditablePointsMidpointSettingsTagHelper);

            // Without a midpoint entry in the context, the fill is not attached anywhere.
            if (context.Items.ContainsKey(parent))
            {
                var parentTagHelper = context.Items[parent] as DiagramConnectionEditablePointsMidpointSettingsTagHelper;
                parentTagHelper.Fill = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Color is written only when it is non-null and HasValue accepts it.
            if (Color != null && Color.HasValue())
            {
                result["color"] = this.Color;
            }

            // An unset opacity adds no key, so with neither value set the dictionary is empty.
            if (Opacity.HasValue)
            {
                result["opacity"] = this.Opacity;
            }

            return result;
        }
    }
}
