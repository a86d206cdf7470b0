/*
 * Collects the text-area options of an AI prompt from a nested tag and hands itself to the
 * enclosing prompt. It registers with the parent found in the context items and lets its own child
 * content run first. Serialize later turns only the properties that were set into a dictionary
 * with camel-case keys, which the parent stores as promptTextArea when it is not empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;prompt-text-area&gt; child tag of the &lt;kendo-aiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("prompt-text-area", ParentTag = "kendo-aiprompt", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AIPromptPromptTextAreaSettingsTagHelper : TagHelperChildBase
    {
        public string InputMode { get; set; }

        /// <summary>
        /// Not bound from markup attributes; it stays null unless code assigns it, and a null Label
        /// adds nothing.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptPromptTextAreaLabelSettingsTagHelper Label { get; set; }

        /// <summary>
        /// Numbers are doubles stored as given, so 500 reaches the options as 500 through the
        /// initializer's invariant-culture number branch.
        /// </summary>
        public double? MaxLength { get; set; }

        public double? MaxRows { get; set; }

        public string Placeholder { get; set; }

        public double? Rows { get; set; }

        public FillMode? FillMode { get; set; }

        public TextAreaOverflow? Overflow { get; set; }

        public TextAreaResize? Resize { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first lets nested tags run and assign to this tag before
            // base processing reads it.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptTagHelper);

            // The entry under the AIPromptTagHelper type may be that tag or a subclass stored
            // under the same key, such as AIPromptAssistantTagHelper; with no entry, nothing is
            // registered.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).PromptTextArea = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            if (Label != null)
            {
                var label = Label.Serialize();
                // An empty label dictionary is dropped, so no empty object is written.
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }

            if (MaxLength.HasValue)
            {
                settings["maxLength"] = MaxLength;
            }

            if (MaxRows.HasValue)
            {
                settings["maxRows"] = MaxRows;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (Rows.HasValue)
            {
                settings["rows"] = Rows;
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (Overflow.HasValue)
            {
                settings["overflow"] = Overflow.Value.Serialize();
            }

            if (Resize.HasValue)
            {
                settings["resize"] = Resize.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            return settings;
        }
    }
}
