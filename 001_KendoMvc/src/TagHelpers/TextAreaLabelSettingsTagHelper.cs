/*
 * Captures the label options of a textarea tag, which must be written as a label element without
 * an end tag. It registers itself as the Label of the enclosing textarea tag helper. Serialize
 * then turns the options into a dictionary holding at most a content entry and a floating entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

[HtmlTargetElement("label", ParentTag = "kendo-textarea", TagStructure = TagStructure.WithoutEndTag)]
[HtmlTargetElement("label", ParentTag = "textarea-editor", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class TextAreaLabelSettingsTagHelper : TagHelperChildBase {
    public TextAreaLabelSettingsTagHelper() {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// When context.Items holds no textarea tag helper under its type, the label is silently not
    /// attached.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context) {
        var parentType = typeof(TextAreaTagHelper);

        if (context.Items.ContainsKey(parentType)) {
            ((TextAreaTagHelper)context.Items[parentType]).Label = this;
        }
    }

    public Dictionary<string, object> Serialize() {
        return SerializeSettings();
    }

    public string Content { get; set; }

    public string ContentHandler { get; set; }

    public bool? Floating { get; set; }

    internal Dictionary<string, object> SerializeSettings() {
        var settings = new Dictionary<string, object>();

        // A content handler takes precedence over plain Content. If both are given, only the
        // handler, wrapped by CreateHandler, is emitted. A null string fails the null-conditional
        // check and is skipped.
        if (ContentHandler?.HasValue() == true) {
            settings["content"] = CreateHandler(ContentHandler);
        } else if (Content?.HasValue() == true) {
            settings["content"] = Content;
        }

        // Floating is written only when set, so an explicit false reaches the output and an unset
        // value is omitted.
        if (Floating.HasValue) {
            settings["floating"] = Floating;
        }

        return settings;
    }
}
