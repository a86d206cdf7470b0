/*
 * Describes one chart pane and adds itself to the panes collection found in the shared context
 * items. Init calls AddSelfToContext before base.Init, which the other item helpers here do not
 * do. AddSelfToParent appends this pane to ChartPanesTagHelper. Serialize writes name, background,
 * clip and height when set, and a border only when it has keys.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One pane of the chart, inside panes. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("pane", ParentTag = "panes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartPaneTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// In the context items before any tag helper on the same element renders the children.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            // Kept ahead of base.Init, so the registration is already in place while the base
            // initialisation runs.
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartPanesTagHelper);

            // Appends with Add, so panes keep the order in which they are added. With no panes
            // parent in the context, the pane is not added anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartPanesTagHelper).Add(this);
            }
        }

        /// <summary>
        /// No check for duplicates is made: two panes with the same name are both kept in the list.
        /// </summary>
        public string Name { get; set; }

        public string Background { get; set; }

        public bool? Clip { get; set; }

        public double? Height { get; set; }

        [HtmlAttributeNotBound]
        public ChartPaneBorderSettingsTagHelper Border { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Clip.HasValue)
            {
                result["clip"] = Clip;
            }

            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            // An empty border dictionary is left out, so a bare border tag adds no border key.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();

                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            return result;
        }
    }
}
