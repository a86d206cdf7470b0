namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// The tag helper for the OTPInput - Sets the configuration of the group items.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("item", ParentTag = "otpinput-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class OTPInputItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OTPInputItemTagHelper"/> class.
        /// </summary>
        public OTPInputItemTagHelper()
        {
        }

        /// <summary>
        /// Synchronously executes the OTPInputItemTagHelper with the specified context and output.
        /// </summary>
        /// <param name="context">Contains the information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Fills the stack with itself.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagHelperType = typeof(OTPInputItemsTagHelper);

            // The item is appended to the parent collection, so group order follows the order in
            // which items are added. Without a registered otpinput-items parent the item is
            // dropped without error.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as OTPInputItemsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// A positive integer representing the group length for this item sequence. Optional.
        /// If not defined, the length of the items in this node will be determined by the group length that is set to the items node.
        /// </summary>
        public int? GroupLength { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // When GroupLength is null the key is left out, so the group length set on the items
            // node applies instead. The value is not range-checked here, so zero or negative
            // numbers are written as given.
            if (GroupLength.HasValue)
            {
                // A set nullable is boxed as its underlying int, for example GroupLength = 3 gives
                // {"groupLength": 3}.
                result["groupLength"] = GroupLength;
            }

            return result;
        }
    }
}
