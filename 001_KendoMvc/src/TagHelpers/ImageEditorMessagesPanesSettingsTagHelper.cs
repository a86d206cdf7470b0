/*
 * Groups the crop and resize message settings of an image editor's messages section. The resize
 * helper assigns itself to Resize, and this helper assigns itself to the messages helper's Panes.
 * SerializeSettings nests each child's dictionary under its own key.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("panes", ParentTag = "imageeditor-messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("crop", "resize")]
    [SuppressTagRendering]
    public class ImageEditorMessagesPanesSettingsTagHelper : TagHelperChildBase
    {
        public ImageEditorMessagesPanesSettingsTagHelper() : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(ImageEditorMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ImageEditorMessagesSettingsTagHelper).Panes = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Crop and Resize are not bound from attributes and stay null unless assigned, for example
        /// by a nested tag helper.
        /// </summary>
        [HtmlAttributeNotBound]
        public ImageEditorMessagesPanesCropSettingsTagHelper Crop
        {
            get;
            set;
        }
        [HtmlAttributeNotBound]
        public ImageEditorMessagesPanesResizeSettingsTagHelper Resize
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // A child that is null or yields an empty dictionary adds no key. A resize with only a
            // title gives {"resize": {"title": ...}} and no "crop" entry. With no values set the
            // result is empty, and the messages helper then leaves "panes" out.
            if (Crop != null)
            {
                var serializedCrop = Crop.Serialize();
                if (serializedCrop.Any())
                {
                    settings["crop"] = serializedCrop;
                }
            }

            if (Resize != null)
            {
                var serializedResize = Resize.Serialize();
                if (serializedResize.Any())
                {
                    settings["resize"] = serializedResize;
                }
            }

            return settings;
        }
    }
}
