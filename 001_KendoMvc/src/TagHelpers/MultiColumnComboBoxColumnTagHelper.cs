using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="Kendo.Mvc.UI.MultiColumnComboBoxColumn"/>
    /// </summary>
    [HtmlTargetElement("column", ParentTag = "multicolumncombobox-columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("column-template", "column-header-template")]
    [SuppressTagRendering]
    public class MultiColumnComboBoxColumnTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Tag names of the child template elements. They are also the keys looked up in Templates.
        /// </summary>
        private const string ColumnTemplateName = "column-template";
        private const string ColumnHeaderTemplateName = "column-header-template";

        /// <summary>
        /// Gets the templates.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public MultiColumnComboBoxColumnTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MultiColumnComboBoxColumnsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiColumnComboBoxColumnsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Gets a serialized representation of the <see cref="MultiColumnComboBoxColumnTagHelper" /> <see cref="Dictionary{string, object}"/>.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // Child template tags are applied after the attribute settings. A column-template or
            // column-header-template child therefore overrides any template set by attribute.
            var settings = SerializeSettings();

            if (Templates.ContainsKey(ColumnTemplateName))
            {
                // The stored string is emitted as a handler name, not as literal template text.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = Templates[ColumnTemplateName] };
            }

            if (Templates.ContainsKey(ColumnHeaderTemplateName))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[ColumnHeaderTemplateName] };
            }

            return settings;
        }

        /// <summary>
        /// Gets or sets the data field to which the column is bound.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:Field</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Field</code></para></value>
        public string Field { get; set; }

        /// <summary>
        /// Gets or sets the title of the column.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:Title</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Title</code></para></value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the template of the column in the list of choices.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:Template</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Template</code></para></value>
        public string Template { get; set; }

        /// <summary>
        /// Gets or sets the template ID of the column template.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:TemplateId</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.TemplateId</code></para></value>
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the template as an partial view by name.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:TemplateView</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Template</code></para></value>
        [HtmlAttributeNotBound]
        public IHtmlContent TemplateView
        {
            get
            {
                return null;
            }

            set
            {
                // Setting a partial view replaces Template with the view rendered to a string. The
                // getter always returns null.
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the name of a handler with format function(data) that returns the content of the column template for each item. Do
        /// not use in conjunction with server binding as Json.NET cannot serialize it and it will produce an error.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:TemplateHandler</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Template</code></para></value>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the template of the column header.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:HeaderTemplate</code><para>From ** UNKNOWN **</para></value>
        public string HeaderTemplate { get; set; }

        /// <summary>
        /// Gets or sets the template ID of the header template.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:HeaderTemplateId</code><para>From ** UNKNOWN **</para></value>
        public string HeaderTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the template as an partial view by name.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:HeaderTemplateView</code><para>From ** UNKNOWN **</para></value>
        [HtmlAttributeNotBound]
        public IHtmlContent HeaderTemplateView
        {
            get
            {
                return null;
            }

            set
            {
                // Same as TemplateView, but it replaces HeaderTemplate.
                HeaderTemplate = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the name of a handler with format function(data) that returns the content of the column header template for each item. Do
        /// not use in conjunction with server binding as Json.NET cannot serialize it and it will produce an error.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:HeaderTemplateHandler</code><para>From ** UNKNOWN **</para></value>
        public string HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value><code>Kendo.Mvc.TagHelpers.MultiColumnComboBoxColumnTagHelper.\?:Width</code><para>From <code>Kendo.Mvc.UI.MultiColumnComboBoxColumn.Width</code></para></value>
        public string Width { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // Null values, and values HasValue rejects, are left out of the settings.
            if (Field?.HasValue() == true)
            {
                settings["field"] = Field;
            }

            if (Title?.HasValue() == true)
            {
                settings["title"] = Title;
            }

            // Only one template source is written, checked in this order: TemplateId, then
            // Template, then TemplateHandler. Null and empty strings count as unset. For example,
            // TemplateId "rowTpl" yields the handler text jQuery('<IdPrefix>rowTpl').html(), so
            // the markup is read on the client.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // Plain template text is written as a string, not as a handler.
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            // Header templates follow the same order: HeaderTemplateId, then HeaderTemplate, then
            // HeaderTemplateHandler.
            if (!string.IsNullOrEmpty(HeaderTemplateId))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, HeaderTemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(HeaderTemplate))
            {
                settings["headerTemplate"] = HeaderTemplate;
            }
            else if (!string.IsNullOrEmpty(HeaderTemplateHandler))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = HeaderTemplateHandler
                };
            }

            if (Width?.HasValue() == true)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
