/*
 * Collects the toolbar, panes and common message groups of an image editor into one nested
 * settings dictionary. Child helpers such as the panes helper assign themselves to these
 * properties. This helper then attaches itself as the image editor helper's Messages, and
 * SerializeSettings asks each group in turn for its own dictionary.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("imageeditor-messages", ParentTag = "kendo-imageeditor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("toolbar", "panes", "common")]
    [SuppressTagRendering]
    public class ImageEditorMessagesSettingsTagHelper : TagHelperChildBase
    {
        public ImageEditorMessagesSettingsTagHelper() : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaching happens only when an ImageEditorTagHelper is stored in the context; otherwise
        /// these messages are attached nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(ImageEditorTagHelper);

            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ImageEditorTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The three group properties are not bound from attributes and stay null unless a child
        /// helper sets them.
        /// </summary>
        [HtmlAttributeNotBound]
        public ImageEditorMessagesToolbarSettingsTagHelper Toolbar
        {
            get;
            set;
        }
        [HtmlAttributeNotBound]
        public ImageEditorMessagesPanesSettingsTagHelper Panes
        {
            get;
            set;
        }
        [HtmlAttributeNotBound]
        public ImageEditorMessagesCommonSettingsTagHelper Common
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys are added in the order toolbar, panes, common. A group is skipped when it is
            // null or serializes to nothing. For example, panes holding only a resize title and no
            // other groups gives {"panes": {"resize": {"title": ...}}}, and with nothing set the
            // result is an empty dictionary.
            var settings = new Dictionary<string, object>();
            if (Toolbar != null)
            {
                var serializedToolbar = Toolbar.Serialize();
                if (serializedToolbar.Any())
                {
                    settings["toolbar"] = serializedToolbar;
                }
            }

            if (Panes != null)
            {
                var serializedPanes = Panes.Serialize();
                if (serializedPanes.Any())
                {
                    settings["panes"] = serializedPanes;
                }
            }

            if (Common != null)
            {
                var serializedCommon = Common.Serialize();
                if (serializedCommon.Any())
                {
                    settings["common"] = serializedCommon;
                }
            }

            return settings;
        }
    }
}
