/*
 * Defines the child tags that configure a combo box: popup animation, label, messages, popup, and
 * prefix and suffix options. Each settings helper overrides `AddSelfToParent` to store itself on
 * the `ComboBoxTagHelper` instance found in `context.Items` under that type. It also exposes
 * `Serialize`, which builds a dictionary containing only the options that were given, under
 * camel-case keys. The prefix and suffix helpers add icon and template handling on top of that.
 * Both also merge in entries from their `Templates` collection.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Adds no members of its own and only registers the base animation settings under the combo
    /// box's tag names. Its children are limited to `close` and `open` elements.
    /// </summary>
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-combobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup-animation", ParentTag = "combobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    public class ComboBoxAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {
        public ComboBoxAnimationSettingsTagHelper()
        {
        }
    }

    /// <summary>
    /// Registered only under `kendo-combobox`, not `combobox-editor`, so an editor cannot take a
    /// label element.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "kendo-combobox", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ComboBoxLabelSettingsTagHelper : TagHelperChildBase
    {
        public string Content { get; set; }

        public string ContentHandler { get; set; }

        public bool? Floating { get; set; }

        public ComboBoxLabelSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches itself as the parent's `Label` only if a `ComboBoxTagHelper` was stored in the
        /// context items. Otherwise the call does nothing.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ComboBoxTagHelper);

            if (context.Items.ContainsKey(key))
            {
                var component = context.Items[key] as ComboBoxTagHelper;
                component.Label = this;
            }
        }

        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A content handler takes precedence over plain content, and both write the same
            // `content` key. When both attributes are given, the handler passed through
            // `CreateHandler` wins and `Content` is ignored.
            if (ContentHandler?.HasValue() == true)
            {
                result["content"] = CreateHandler(ContentHandler);
            }
            else if (Content?.HasValue() == true)
            {
                result["content"] = Content;
            }

            // `floating` is written whenever the attribute was set, so an explicit false is sent
            // as well as true.
            if (Floating.HasValue)
            {
                result["floating"] = Floating;
            }
            return result;
        }
    }

    /// <summary>
    /// Holds the text overrides for the clear button and the empty-list message.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-combobox", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "combobox-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ComboBoxMessagesSettingsTagHelper : TagHelperChildBase
    {
        public string Clear { get; set; }

        public string NoData { get; set; }

        public ComboBoxMessagesSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ComboBoxTagHelper);

            if (context.Items.ContainsKey(key))
            {
                var component = context.Items[key] as ComboBoxTagHelper;
                component.Messages = this;
            }
        }

        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Each message is emitted only when the null-conditional `HasValue` check returns
            // true. A null string leaves its key out of the result.
            if (Clear?.HasValue() == true)
            {
                result["clear"] = Clear;
            }
            if (NoData?.HasValue() == true)
            {
                result["noData"] = NoData;
            }
            return result;
        }
    }

    /// <summary>
    /// Adds nothing to the base popup settings beyond the tag registration for both combo box
    /// parents.
    /// </summary>
    [HtmlTargetElement("popup", ParentTag = "kendo-combobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup", ParentTag = "combobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class ComboBoxPopupSettingsTagHelper : DropDownPopupSettingsTagHelper
    {
        public ComboBoxPopupSettingsTagHelper()
        {
        }
    }

    [HtmlTargetElement("prefix-options", ParentTag = "kendo-combobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("prefix-options", ParentTag = "combobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("prefix-template", "combobox-prefix-options-icon")]
    [SuppressTagRendering]
    public class ComboBoxPrefixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Not bound from attributes. It is filled as an `ITemplateComponent` and read by
        /// `Serialize` through `SuffixPrefixTemplateSerializer`.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Set from a nested icon element rather than an attribute. It is consulted only when the
        /// `icon` attribute is absent.
        /// </summary>
        [HtmlAttributeNotBound]
        public ComboBoxPrefixOptionsIconSettingsTagHelper IconSettings { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Write-only in effect: assigning a view renders it with `PartialViewToString` into
        /// `Template`, and reading it always yields null.
        /// </summary>
        public IHtmlContent TemplateView { get => null; set => Template = value.PartialViewToString(); }

        public string TemplateHandler { get; set; }

        public bool? Separator { get; set; }

        public ComboBoxPrefixOptionsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ComboBoxTagHelper);

            if (context.Items.ContainsKey(key))
            {
                var component = context.Items[key] as ComboBoxTagHelper;
                component.PrefixOptions = this;
            }
        }

        public Dictionary<string,object> Serialize()
        {
            var result = SerializeSettings();
            // Runs after `SerializeSettings`, so the serializer receives the dictionary already
            // holding the attribute-based icon, template and separator entries.
            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(this.Templates, result);
            return result;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // An `icon` string wins over nested icon settings. The nested settings are written
            // only when their own serialization yields at least one entry, so an empty icon
            // element adds no `icon` key.
            if (Icon?.HasValue() == true)
            {
                result["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var serializedIconSettings = IconSettings.Serialize();
                if (serializedIconSettings.Any())
                {
                    result["icon"] = serializedIconSettings;
                }
            }

            // Template sources are checked in a fixed order: `TemplateId`, then `Template`, then
            // `TemplateHandler`. For example, TemplateId "tmpl" produces a handler whose text is
            // jQuery('…tmpl').html(), with `IdPrefix` written before the id, so the client reads
            // the markup of that element.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // A handler name is passed as a client handler descriptor rather than as literal
                // template text.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            // Like the label's floating flag, an explicit false separator is still serialized.
            if (Separator.HasValue)
            {
                result["separator"] = Separator;
            }
            return result;
        }
    }

    /// <summary>
    /// Mirrors the prefix options for the suffix slot. It has the same icon and template
    /// precedence, but a different nested icon type and the `SuffixOptions` parent property.
    /// </summary>
    [HtmlTargetElement("suffix-options", ParentTag = "kendo-combobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("suffix-options", ParentTag = "combobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("suffix-template", "combobox-suffix-options-icon")]
    [SuppressTagRendering]
    public class ComboBoxSuffixOptionsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public ComboBoxSuffixOptionsIconSettingsTagHelper IconSettings { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public IHtmlContent TemplateView { get => null; set => Template = value.PartialViewToString(); }

        public string TemplateHandler { get; set; }

        public bool? Separator { get; set; }

        public ComboBoxSuffixOptionsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ComboBoxTagHelper);

            if (context.Items.ContainsKey(key))
            {
                var component = context.Items[key] as ComboBoxTagHelper;
                component.SuffixOptions = this;
            }
        }

        public Dictionary<string,object> Serialize()
        {
            var result = SerializeSettings();
            SuffixPrefixTemplateSerializer.SerializeTemplateComponent(this.Templates, result);
            return result;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // An `icon` attribute again overrides any nested suffix icon settings, and empty
            // nested settings produce no key.
            if (Icon?.HasValue() == true)
            {
                result["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var serializedIconSettings = IconSettings.Serialize();
                if (serializedIconSettings.Any())
                {
                    result["icon"] = serializedIconSettings;
                }
            }

            // Uses the same `TemplateId` → `Template` → `TemplateHandler` order as the prefix
            // options, so only the first non-empty source is serialized.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (Separator.HasValue)
            {
                result["separator"] = Separator;
            }
            return result;
        }
    }
}
