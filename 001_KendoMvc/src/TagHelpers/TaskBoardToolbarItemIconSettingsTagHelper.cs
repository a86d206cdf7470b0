using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper responsible for specifying the icon of the ToolbarItem Kendo Task Board component
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TaskBoardToolbarItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Constructor of the TaskBoardToolbarItemIconSettingsTagHelper class
        /// </summary>
        public TaskBoardToolbarItemIconSettingsTagHelper() { }

        /// <summary>
        /// Defines the name of the toolbar item icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Defines the variant of the toolbar item icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// A method called before the TagHelper execution. 
        /// </summary>
        /// <param name="context">The context of the TagHelper</param>
        public override void Init(TagHelperContext context)
        {
            // Registers this instance before base initialization so nested helpers can locate it
            // in the shared context.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// A method called for the execution of the TagHelper
        /// </summary>
        /// <param name="context">The context of the TagHelper</param>
        /// <param name="output">The output of the TagHelper</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content must be rendered before the base processing so any nested helpers
            // finish first; the tag itself is suppressed, so nothing is emitted.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// A method that assigns the current instance to the parent context.
        /// </summary>
        /// <param name="context">The context of the TagHelper</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent item registers itself in context.Items under its own type, so this lookup
            // finds the enclosing item; without one, the settings are silently dropped.
            var parentKey = typeof(TaskBoardToolbarSettingsItemTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TaskBoardToolbarSettingsItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Returns an empty dictionary when neither property is set, never null.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null-conditional yields bool?, so "== true" treats a null Name as absent; an
            // unset or empty name adds no "name" key, so the client falls back to its own default.
            if (Name?.HasValue() == true) { settings["name"] = Name; }
            if (Variant.HasValue) { settings["variant"] = Variant.Serialize(); }

            return settings;
        }

        /// <summary>
        /// Serializes the current instance into a dictionary, where all keys are camelCase.
        /// </summary>
        /// <returns>A dictionary serialization of the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    }
}
