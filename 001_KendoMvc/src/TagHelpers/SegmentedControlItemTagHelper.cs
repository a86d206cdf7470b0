/*
 * Represents one segment of a segmented control, declared as an item inside items, and turns its
 * attributes plus any nested icon into a settings dictionary. Init adds the item to the enclosing
 * items collection, so segments keep the order in which they are processed. Awaiting the child
 * content lets a nested icon helper attach itself to Icon before the control serializes the item.
 */
using Kendo.Mvc.Extensions;

using System.Text.Encodings.Web;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public partial class SegmentedControlItemTagHelper : TagHelperCollectionItemBase
    {
        public SegmentedControlItemTagHelper() : base()
        {
        }

        /// <summary>
        /// Plain string form of the icon. Serialize writes it after the generated settings, so it
        /// replaces any nested icon dictionary: icon="home" together with a nested icon named
        /// "gear" serializes "icon" as "home".
        /// </summary>
        [HtmlAttributeName("icon")]
        public string IconValue { get; set; }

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
            var parentType = typeof(SegmentedControlItemsTagHelper);

            // If no items helper is in the context, the item is not added anywhere. Duplicate
            // values are not checked.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SegmentedControlItemsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (IconValue.HasValue())
            {
                settings["icon"] = IconValue;
            }

            return settings;
        }

        #region Properties

        public bool? Enabled { get; set; }

        public string EndIcon { get; set; }

        [HtmlAttributeNotBound]
        public SegmentedControlItemIconSettingsTagHelper Icon { get; set; }

        public string IconClass { get; set; }

        public string Text { get; set; }

        public string Value { get; set; }

        #endregion
    }
}
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    public partial class SegmentedControlItemTagHelper
    {
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Enabled is nullable, so only an explicitly set true or false is written and an
            // absent attribute leaves the key out.
            if (Enabled.HasValue)
            {
                result["enabled"] = Enabled;
            }

            if (EndIcon.HasValue())
            {
                result["endIcon"] = EndIcon;
            }

            // A nested icon whose Serialize returns no entries is left out rather than written as
            // an empty object.
            if (Icon != null)
            {
                var value = Icon.Serialize();

                if (value.Any())
                {
                    result["icon"] = value;
                }
            }

            if (IconClass.HasValue())
            {
                result["iconClass"] = IconClass;
            }

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Value.HasValue())
            {
                result["value"] = Value;
            }

            return result;
        }
    }
}
