/*
 * Captures the icon settings written as an icon element inside a segmented control item and hands
 * them to that item as a dictionary. During Init the helper adds itself to the context, and
 * AddSelfToParent sets it as the enclosing item's Icon. The item later calls Serialize, which
 * returns only the name and variant that were actually set.
 */
using Kendo.Mvc.Extensions;

using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class SegmentedControlItemIconSettingsTagHelper : TagHelperChildBase
    {
        public SegmentedControlItemIconSettingsTagHelper() : base()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SegmentedControlItemTagHelper);

            // Without an enclosing item helper in context.Items the icon is dropped without
            // notice, and a second icon under the same item overwrites the first, so the last one
            // wins.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SegmentedControlItemTagHelper).Icon = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        public string Name
        {
            get; set;
        }

        public IconVariant? Variant
        {
            get; set;
        }

        #endregion
    }
}
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    public partial class SegmentedControlItemIconSettingsTagHelper
    {
        /// <summary>
        /// Unset values are left out, so an icon element with no attributes yields an empty
        /// dictionary, and the item then drops it.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
