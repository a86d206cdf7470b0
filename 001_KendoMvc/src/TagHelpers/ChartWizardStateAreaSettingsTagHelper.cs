using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard state area configuration.
    /// </summary>
    [RestrictChildren("margin")]
    [HtmlTargetElement("area", ParentTag = "state", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering()]
    public class ChartWizardStateAreaSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Sets the Margin option in state.area.margin (when the Margin tag is not applied for some reason).
        /// Used when the value needs to be converted from string to the actual data type, expected by the underlying widget
        /// (from positional arguments to options).
        /// </summary>

        [HtmlAttributeName("margin")]
        public double? OverallMargin { get; set; }
        public ChartWizardStateAreaSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The area is attached only when context.Items holds a state helper. A repeated area
            // tag replaces the earlier one.
            if (context.Items.ContainsKey(typeof(ChartWizardStateSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardStateSettingsTagHelper)] as ChartWizardStateSettingsTagHelper).Area = this;
            }
        }

        /// <summary>
        /// The margin attribute is a fallback for the nested margin tag. If the tag produced
        /// values, they win. Examples: margin="10" with &lt;margin top="5" /&gt; gives margin {top:
        /// 5}. margin="10" alone gives margin 10. margin="10" with an empty &lt;margin /&gt; still
        /// gives 10, because an empty margin tag adds no key.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // we also check for the overall Margin option for conveting it to qualified option (when it's not already done)
            var result = SerializeSettings();
            if (!result.ContainsKey("margin")) // We don't want to override what's already serialized
            {
                if (this.OverallMargin.HasValue)
                {
                    result["margin"] = this.OverallMargin;
                }
            }
            return result;
        }
        /// <summary>
        /// Sets the resize area background.
        /// </summary>
        public string Background { get; set; }
        /// <summary>
        /// Sets the resize area margins.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardStateAreaMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// Leaves out the margin attribute. Only Serialize adds that fallback, so callers that need
        /// it must go through Serialize.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Background
            if (this.Background.HasValue())
            {
                result["background"] = this.Background;
            }
            // Margin
            if (this.Margin != null)
            {
                var marginSerialized = this.Margin.Serialize();
                if (marginSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["margin"] = marginSerialized;
                }
            }
            return result;
        }
    }
}
