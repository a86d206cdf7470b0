/*
 * Gathers the prefix options of a textarea tag (template, icon and separator) and registers itself
 * as PrefixOptions on the enclosing textarea tag helper. SerializeSettings builds the base
 * dictionary and picks one template source and one icon source by precedence. Serialize then
 * passes that finished dictionary, together with the Templates collection, to
 * SuffixPrefixTemplateSerializer. Only a prefix template and an icon element are allowed as
 * children.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

[HtmlTargetElement("prefix-options", ParentTag = "kendo-textarea", TagStructure = TagStructure.NormalOrSelfClosing)]
[HtmlTargetElement("prefix-options", ParentTag = "textarea-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("prefix-template", "textarea-prefix-options-icon")]
[SuppressTagRendering]
public class TextAreaPrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent {
    /// <summary>
    /// Cannot be bound from markup. It is handed to SuffixPrefixTemplateSerializer along with the
    /// settings that SerializeSettings produced.
    /// </summary>
    [HtmlAttributeNotBound]
    public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

    public TextAreaPrefixOptionsSettingsTagHelper() {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
        await base.ProcessAsync(context, output);
    }

    protected override void AddSelfToParent(TagHelperContext context) {
        var parentType = typeof(TextAreaTagHelper);

        if (context.Items.ContainsKey(parentType)) {
            ((TextAreaTagHelper)context.Items[parentType]).PrefixOptions = this;
        }
    }

    public Dictionary<string, object> Serialize() {
        var settings = SerializeSettings();
        SuffixPrefixTemplateSerializer.SerializeTemplateComponent(Templates, settings);
        return settings;
    }

    public string Template { get; set; }

    public string TemplateId { get; set; }

    /// <summary>
    /// Reading always returns null. Assigning renders the content through PartialViewToString and
    /// stores the result in Template, replacing any earlier value.
    /// </summary>
    public IHtmlContent TemplateView {
        get { return null; }
        set { Template = value.PartialViewToString(); }
    }

    public string TemplateHandler { get; set; }

    [HtmlAttributeName("icon")]
    public string Icon { get; set; }

    /// <summary>
    /// Not bound from an attribute. When set, it is used only if the icon attribute is absent.
    /// </summary>
    [HtmlAttributeNotBound]
    public TextAreaPrefixOptionsIconSettingsTagHelper IconSettings { get; set; }

    public bool? Separator { get; set; }

    internal Dictionary<string, object> SerializeSettings() {
        var settings = new Dictionary<string, object>();

        // Template sources are tried in the order TemplateId, Template, TemplateHandler, and only
        // the first non-empty one is used. For a TemplateId of "tpl", the client handler becomes
        // jQuery('<IdPrefix>tpl').html(), which reads that element's markup in the browser.
        if (!string.IsNullOrEmpty(TemplateId)) {
            settings["template"] = new ClientHandlerDescriptor {HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
        } else if (!string.IsNullOrEmpty(Template)) {
            settings["template"] = Template;
        } else if (!string.IsNullOrEmpty(TemplateHandler)) {
            settings["template"] = new ClientHandlerDescriptor {HandlerName = TemplateHandler};
        }

        // The icon attribute string wins. Nested icon settings are serialized only when it is
        // missing, and they are dropped if they yield an empty dictionary.
        if (Icon?.HasValue() == true) {
            settings["icon"] = Icon;
        } else if (IconSettings != null) {
            var iconSettings = IconSettings.Serialize();

            if (iconSettings.Any()) {
                settings["icon"] = iconSettings;
            }
        }

        // Only an explicitly set separator is emitted, so false is kept and null is left out.
        if (Separator.HasValue) {
            settings["separator"] = Separator;
        }

        return settings;
    }
}
