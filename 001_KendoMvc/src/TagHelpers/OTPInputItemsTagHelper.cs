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
    [HtmlTargetElement("otpinput-items", ParentTag = "kendo-otpinput")]
    [HtmlTargetElement("otpinput-items", ParentTag = "otpinput-editor")]
    [RestrictChildren("item")]
    public class OTPInputItemsTagHelper : TagHelperCollectionBase<OTPInputItemTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OTPInputItemsTagHelper"/> class.
        /// </summary>
        public OTPInputItemsTagHelper() 
            : base(new List<OTPInputItemTagHelper>())
        {
        }

        /// <summary>
        /// Synchronously executes the OTPInputItemsTagHelper with the specified context and output.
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
            // This tag may also sit under otpinput-editor. The collection is attached only when an
            // OTPInputTagHelper is registered under its type key, otherwise it is dropped without
            // error.
            var parentTagHelperType = typeof(OTPInputTagHelper);

            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as OTPInputTagHelper).Items = this;
            }
        }

        /// <summary>
        /// The Items.
        /// </summary>
        public IList<OTPInputItemTagHelper> Items
        {
            get
            {
                // There is no setter, so markup cannot replace the list, only add to it.
                return InternalRef;
            }
        }
    }
}
