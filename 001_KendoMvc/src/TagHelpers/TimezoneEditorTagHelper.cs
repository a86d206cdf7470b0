/*
 * Renders the TimezoneEditor tag through the widget's own HTML builder and passes the same
 * widget's options to its initialization script. Widget builds the TimezoneEditor once from Name,
 * Value and OnChange. WriteHtml then copies the tag's attributes onto it, and SerializeSettings
 * reads the options back from it. Child content is awaited before the base class runs.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-timezoneeditor&gt; tag: a div and the
    /// initialization script of the TimezoneEditor that Html.Kendo().TimezoneEditor() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-timezoneeditor")]
    public class TimezoneEditorTagHelper : TagHelperBase
    {
        /// <summary>
        /// Built lazily by Widget and reused by both WriteHtml and SerializeSettings.
        /// </summary>
        private TimezoneEditor widget;

        public TimezoneEditorTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Value { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private TimezoneEditor Widget()
        {
            if (widget == null)
            {
                widget = new TimezoneEditor(ViewContext, Initializer, ViewContext.ViewData);
                widget.Name = Name;
                widget.Value = Value;
                // This call must come after the assignment above, because AddHandler writes to the
                // widget field directly.
                AddHandler("change", OnChange);
            }

            return widget;
        }

        private void AddHandler(string name, string handler)
        {
            if (handler.HasValue())
            {
                widget.Events[name] = CreateHandler(handler);
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The tag's own attributes go on the widget's element, as HtmlAttributes do.
            var component = Widget();
            // Each tag attribute is copied into HtmlAttributes by name, overwriting any entry with
            // the same name.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            // TimezoneEditorHtmlBuilder produces the markup from the widget, including the
            // attributes copied just above.
            new TimezoneEditorHtmlBuilder(component).Build().WriteTo(writer);

            // A null TagName drops the wrapping tag, so only the builder's markup is emitted.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TimezoneEditor", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The widget's serialized options are copied into a new dictionary before being
            // returned.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
