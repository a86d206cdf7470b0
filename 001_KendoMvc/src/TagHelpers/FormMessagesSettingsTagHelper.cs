/*
 * Holds the texts of the form's clear, optional, smart paste and submit messages. The tag
 * registers itself as the enclosing form's Messages, and Serialize returns only the non-empty
 * strings, so a messages tag with nothing set gives the form an empty dictionary, which the form
 * leaves out.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;messages&gt; of a form: the texts of its buttons and of the optional mark.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-form", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FormMessagesSettingsTagHelper : TagHelperChildBase
    {
        public string Clear { get; set; }

        public string Optional { get; set; }

        public string SmartPaste { get; set; }

        public string Submit { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing form the messages are not attached anywhere. A second messages
            // tag replaces the first.
            if (context.Items.TryGetValue(typeof(FormTagHelper), out var form))
            {
                (form as FormTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Each text is added only when non-empty, so an empty attribute adds no key.
            if (Clear.HasValue())
            {
                settings["clear"] = Clear;
            }

            if (Optional.HasValue())
            {
                settings["optional"] = Optional;
            }

            if (SmartPaste.HasValue())
            {
                settings["smartPaste"] = SmartPaste;
            }

            if (Submit.HasValue())
            {
                settings["submit"] = Submit;
            }

            return settings;
        }
    }
}
