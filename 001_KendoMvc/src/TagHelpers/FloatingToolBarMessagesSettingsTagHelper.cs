using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingToolBar messages settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("messages", TagStructure = TagStructure.WithoutEndTag, ParentTag = "kendo-floatingtoolbar")]
    public class FloatingToolBarMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingToolBarMessagesSettingsTagHelper"/> class.
        /// </summary>
        public FloatingToolBarMessagesSettingsTagHelper() { }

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
            // A repeated messages tag replaces the earlier one instead of merging with it.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingToolBarTagHelper)context.Items[key]).Messages = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingToolBarMessagesSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The ARIA label for the drag handle.
        /// </summary>
        public string DragHandle
        {
            get;
            set;
        }

        /// <summary>
        /// The status message announced to screen readers when the toolbar is moved up.
        /// Used in combination with the position.
        /// </summary>
        public string MovedUp
        {
            get;
            set;
        }

        /// <summary>
        /// The status message announced to screen readers when the toolbar is moved down.
        /// Used in combination with the position.
        /// </summary>
        public string MovedDown
        {
            get;
            set;
        }

        /// <summary>
        /// The status message announced to screen readers when the toolbar is moved left.
        /// Used in combination with the position.
        /// </summary>
        public string MovedLeft
        {
            get;
            set;
        }

        /// <summary>
        /// The status message announced to screen readers when the toolbar is moved right.
        /// Used in combination with the position.
        /// </summary>
        public string MovedRight
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only messages that were given a non-empty value are written, so every unset message
            // falls back to the client's built-in text.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // An empty string is treated the same as null, so an empty attribute cannot blank out
            // the default ARIA label.
            if (DragHandle?.HasValue() == true)
            {
                settings["dragHandle"] = DragHandle;
            }

            if (MovedUp?.HasValue() == true)
            {
                settings["movedUp"] = MovedUp;
            }

            if (MovedDown?.HasValue() == true)
            {
                settings["movedDown"] = MovedDown;
            }

            if (MovedLeft?.HasValue() == true)
            {
                settings["movedLeft"] = MovedLeft;
            }

            if (MovedRight?.HasValue() == true)
            {
                settings["movedRight"] = MovedRight;
            }

            return settings;
        }
    }
}
