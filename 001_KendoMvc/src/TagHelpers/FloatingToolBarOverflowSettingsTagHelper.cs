using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingToolBar overflow settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("floatingtoolbar-overflow", TagStructure = TagStructure.WithoutEndTag, ParentTag = "kendo-floatingtoolbar")]
    public class FloatingToolBarOverflowSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingToolBarOverflowSettingsTagHelper"/> class.
        /// </summary>
        public FloatingToolBarOverflowSettingsTagHelper() { }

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
            // A repeated overflow tag replaces the earlier settings.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingToolBarTagHelper)context.Items[key]).Overflow = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingToolBarOverflowSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies how the overflow items are rendered.
        /// </summary>
        public ToolBarOverflowMode? Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies when scroll buttons are displayed.
        /// </summary>
        public ScrollButtonsType? ScrollButtons
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the position of the scroll buttons.
        /// </summary>
        public ScrollButtonsPositionType? ScrollButtonsPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the number of pixels the tools are moved when user navigates with the scroll buttons.
        /// </summary>
        public double? ScrollDistance
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys are added only for values that were set, so an empty tag produces an empty
            // dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Mode.HasValue)
            {
                settings["mode"] = Mode.Serialize();
            }

            if (ScrollButtons.HasValue)
            {
                settings["scrollButtons"] = ScrollButtons.Serialize();
            }

            if (ScrollButtonsPosition.HasValue)
            {
                settings["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }

            if (ScrollDistance.HasValue)
            {
                // The distance is passed through as a number of pixels with no range check, so
                // zero and negative values reach the client unchanged.
                settings["scrollDistance"] = ScrollDistance;
            }

            return settings;
        }
    }
}
