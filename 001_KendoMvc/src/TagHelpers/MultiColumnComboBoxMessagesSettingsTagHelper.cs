/*
 * Collects the clear and no-data message texts from a messages element inside a
 * MultiColumnComboBox tag, hands itself to the enclosing combo box tag helper, and turns the texts
 * into a dictionary keyed by the client-side option names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the messages settings of MultiColumnComboBox.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "multicolumncombobox-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiColumnComboBoxMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="MultiColumnComboBoxMessagesSettingsTagHelper"/> class.
        /// </summary>
        public MultiColumnComboBoxMessagesSettingsTagHelper() : base()
        {
        }

        /// <inheritdoc/>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Finds the parent by looking up the MultiColumnComboBoxTagHelper type in the context
        /// items. Outside such a parent the key is missing, so the messages are not attached
        /// anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(MultiColumnComboBoxTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiColumnComboBoxTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        //Properties
        public string Clear { get; set; }
        public string NoData { get; set; }

        /// <summary>
        /// Adds a key only for a text that is non-null and for which HasValue reports true, so with
        /// neither text set the dictionary comes back empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (this.Clear?.HasValue() == true)
            {
                result["clear"] = this.Clear;
            }
            if (this.NoData?.HasValue() == true)
            {
                result["noData"] = this.NoData;
            }
            return result;
        }
    }
}
