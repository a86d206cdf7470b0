/*
 * Carries the messages of a kendo-map, which here is just the tile title, and assigns itself to
 * the enclosing MapTagHelper's Messages. Serialize returns the dictionary that SerializeSettings
 * builds.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the messages of the tag helper API.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("messages", ParentTag = "kendo-map", TagStructure = TagStructure.WithoutEndTag)]
    public class MapMessagesSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        /// <summary>
        /// Written under the key tileTitle; the element is self-closing (WithoutEndTag), so it is
        /// set only as an attribute.
        /// </summary>
        public string TileTitle { get; set; }

        #endregion

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapTagHelper);
            // Only a MapTagHelper found in context.Items under its type receives the messages.
            if (context.Items.ContainsKey(key))
            {
                MapTagHelper parent = context.Items[key] as MapTagHelper;
                parent.Messages = this;
            }
        }

        /// <summary>
        /// Serializes the MapMessagesSettingsTagHelper.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
			
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null title skips the key, and a non-null one is written only when HasValue() is
            // true, so an unset attribute yields an empty dictionary.
            if(TileTitle?.HasValue() == true)
            {
                settings["tileTitle"] = this.TileTitle;
            }

            return settings;
        }
    }
}
