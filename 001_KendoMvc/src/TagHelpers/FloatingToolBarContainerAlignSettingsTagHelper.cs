using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingToolBar container align settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("container-align", TagStructure = TagStructure.WithoutEndTag, ParentTag = "kendo-floatingtoolbar")]
    public class FloatingToolBarContainerAlignSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingToolBarContainerAlignSettingsTagHelper"/> class.
        /// </summary>
        public FloatingToolBarContainerAlignSettingsTagHelper() { }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the context items before the base initialisation runs, so
            // that nested tags processed later can find it.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaits the child content so that nested tags run before this helper attaches itself
            // to the toolbar.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FloatingToolBarTagHelper);
            // Without a toolbar in the context the alignment is ignored; a repeated tag replaces
            // the earlier one.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingToolBarTagHelper)context.Items[key]).ContainerAlign = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingToolBarContainerAlignSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the horizontal alignment for the popup.
        /// </summary>
        public FloatingToolBarHorizontalAlign? Horizontal
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the vertical alignment for the popup.
        /// </summary>
        public FloatingToolBarVerticalAlign? Vertical
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Each axis is written only when set, so a tag giving only the horizontal alignment
            // leaves the vertical one to the client default.
            if (Horizontal.HasValue)
            {
                settings["horizontal"] = Horizontal.Serialize();
            }

            if (Vertical.HasValue)
            {
                settings["vertical"] = Vertical.Serialize();
            }

            return settings;
        }
    }
}
