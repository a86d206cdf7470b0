/*
 * Captures label text from a self-closing views tag nested in messages and turns it into a
 * dictionary keyed by camel-case option names. When attached, the instance stores itself in the
 * Views property of the FileManagerMessagesSettingsTagHelper held in the shared context items, so
 * that parent can reach it later. Serialization writes only properties that are non-null and pass
 * HasValue.
 */
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using System.Text.Encodings.Web;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only a self-closing views element whose direct parent tag is messages.
    /// </summary>
    [HtmlTargetElement("views", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerMessagesViewsSettingsTagHelper : TagHelperChildBase
    {
        public string NameField { get; set; }

        public string SizeField { get; set; }

        public string TypeField { get; set; }

        public string DateModifiedField { get; set; }

        public string DateCreatedField { get; set; }

        public string Items { get; set; }

        public string ListViewLabel { get; set; }

        public FileManagerMessagesViewsSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await  base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type, which serves as the key in context.Items; if no
            // such entry exists, nothing is attached and the call simply returns.
            var parentContextItemKey = typeof(FileManagerMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentContextItemKey))
            {
                (context.Items[parentContextItemKey] as FileManagerMessagesSettingsTagHelper).Views = this;
            }
        }

        /// <summary>
        /// Returns a newly built dictionary on each call.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // For example, with only NameField set to "Name", the result holds the single entry
            // nameField; with nothing set, it is empty.
            if (NameField?.HasValue() == true)
            {
                settings["nameField"] = NameField;
            }

            if (SizeField?.HasValue() == true)
            {
                settings["sizeField"] = SizeField;
            }

            if (TypeField?.HasValue() == true)
            {
                settings["typeField"] = TypeField;
            }

            if (DateModifiedField?.HasValue() == true)
            {
                settings["dateModifiedField"] = DateModifiedField;
            }

            if (DateCreatedField?.HasValue() == true)
            {
                settings["dateCreatedField"] = DateCreatedField;
            }

            if (Items?.HasValue() == true)
            {
                settings["items"] = Items;
            }

            if (ListViewLabel?.HasValue() == true)
            {
                settings["listViewLabel"] = ListViewLabel;
            }

            return settings;
        }
    }
}
