using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configuration of the icon in the save and cancel buttons from the card editor.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TaskBoardEditableButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardEditableButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public TaskBoardEditableButtonIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Adds this helper to the context ahead of base initialization so the base can attach it
        /// to the enclosing card editor button.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Runs nested tag helpers before base processing; the tag's own rendering is
            // suppressed.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var buttonType = typeof(TaskBoardEditableSettingsButtonTagHelper);
            // Links only to an editor button helper found in the context; when none is there the
            // icon settings are ignored.
            if (context.Items.ContainsKey(buttonType))
            {
                (context.Items[buttonType] as TaskBoardEditableSettingsButtonTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the icon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Keeps "name" out of the options when it is null or empty, leaving the client default
            // icon in place.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Writes "variant" only when set; with neither property set the options dictionary
            // stays empty.
            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
