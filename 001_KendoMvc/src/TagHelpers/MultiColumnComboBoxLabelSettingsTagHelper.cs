using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="Kendo.Mvc.UI.MultiColumnComboBoxLabelSettings"/>
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiColumnComboBoxLabelSettingsTagHelper : TagHelperChildBase
    {
        public MultiColumnComboBoxLabelSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers as the combo box's label only if the combo box put itself in context.Items. A
        /// later label element replaces an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MultiColumnComboBoxTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiColumnComboBoxTagHelper).Label = this;
            }
        }

        /// <summary>
        /// Gets a serialized representation of the <see cref="MultiColumnComboBoxLabelSettingsTagHelper" /> <see cref="Dictionary{string, object}"/>.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the content of the label.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxLabelSettingsTagHelper.\?:Content</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxLabelSettings.Content</code></para></value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the content handler of the label.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxLabelSettingsTagHelper.\?:ContentHandler</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxLabelSettings.Content</code></para></value>
        public string ContentHandler { get; set; }

        /// <summary>
        /// Configures the label as floating label.
        /// The label "floats" above the input (animated) when the MultiColumnComboBox is focused or the input is not empty.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxLabelSettingsTagHelper.\?:Floating</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxLabelSettings.Floating</code></para></value>
        public bool? Floating { get; set; }

        /// <summary>
        /// Null values, and those HasValue rejects, are omitted, so a bare label element yields an
        /// empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // ContentHandler takes precedence over Content. When both are set, only the handler is
            // written, and it is wrapped by CreateHandler.
            if (ContentHandler?.HasValue() == true)
            {
                settings["content"] = CreateHandler(ContentHandler);
            }
            else if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }

            // Floating is written only when set, so an explicit false reaches the client but null
            // does not.
            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
    }
}
