/*
 * Renders the recurrence editor by filling a RecurrenceEditor widget from the tag's properties and
 * letting RecurrenceEditorHtmlBuilder write its markup, which replaces the tag's own element.
 * Widget builds that object once and caches it. WriteHtml and SerializeSettings use the same
 * instance, so the script's options are the widget's own serialization.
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
    /// The &lt;kendo-recurrenceeditor&gt; tag: a div and the
    /// initialization script of the RecurrenceEditor that Html.Kendo().RecurrenceEditor() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-recurrenceeditor")]
    public class RecurrenceEditorTagHelper : TagHelperBase
    {
        /// <summary>
        /// Created lazily by Widget and reused afterwards, so property changes made after the first
        /// call are not picked up.
        /// </summary>
        private RecurrenceEditor widget;

        public RecurrenceEditorTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public DateTime? Start { get; set; }

        public int? FirstWeekDay { get; set; }

        public string Timezone { get; set; }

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
        private RecurrenceEditor Widget()
        {
            if (widget == null)
            {
                // The widget field is assigned before AddHandler runs, because AddHandler writes
                // into widget.Events.
                widget = new RecurrenceEditor(ViewContext, Initializer, ViewContext.ViewData);
                widget.Name = Name;
                widget.Start = Start;
                widget.FirstWeekDay = FirstWeekDay;
                widget.Timezone = Timezone;
                widget.Value = Value;
                AddHandler("change", OnChange);
            }

            return widget;
        }

        private void AddHandler(string name, string handler)
        {
            // A handler with no value adds no event entry.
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
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            new RecurrenceEditorHtmlBuilder(component).Build().WriteTo(writer);

            // With TagName null, the tag's own element is not written, only the built markup; its
            // attributes were already copied to the widget, so they are cleared here.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "RecurrenceEditor", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Settings come only from the widget's Serialize, copied into a new dictionary;
            // base.SerializeSettings is not called.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
