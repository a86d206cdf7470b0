namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;validation-summary&gt; of a form, written as the HTML helper's
    /// FormValidationSummarySettings writes it (false when disabled, true when only enabled).
    /// </summary>
    [HtmlTargetElement("validation-summary", ParentTag = "kendo-form", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FormValidationSummarySettingsTagHelper : TagHelperChildBase
    {
        public bool? Enable { get; set; }

        public string Container { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(FormTagHelper), out var form))
            {
                (form as FormTagHelper).ValidationSummary = this;
            }
        }

        public object Serialize()
        {
            // A bare tag enables the summary.
            return new FormValidationSummarySettings
            {
                Enabled = Enable ?? true,
                Container = Container,
                Template = Template,
                TemplateId = TemplateId,
                TemplateHandler = TemplateHandler
            }.Serialize();
        }
    }
}
