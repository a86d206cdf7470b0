/*
 * Renders a Breadcrumb as an empty nav element and builds its initialization options from its
 * attributes and its child tags. Items are read from Items, messages from the Messages object, and
 * icon settings from the two icon properties. The settings and events dictionaries are then used
 * through Serialize when the initialization script is produced, so every child must have finished
 * before that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the Breadcrumb: a nav element and its client options.
    /// </summary>
    [HtmlTargetElement("kendo-breadcrumb")]
    public class BreadcrumbTagHelper : TagHelperBase
    {
        /// <summary>
        /// Created once per tag instance and never replaced, so the messages child can write into
        /// it without a null check.
        /// </summary>
        [HtmlAttributeNotBound]
        public BreadcrumbMessagesSettings Messages { get; } = new BreadcrumbMessagesSettings();

        public BreadcrumbTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Value { get; set; }

        public bool? Navigational { get; set; }

        public bool? Editable { get; set; }

        public bool? BindToLocation { get; set; }

        public double? Gap { get; set; }

        public ComponentSize? Size { get; set; }

        [HtmlAttributeNotBound]
        public BreadcrumbDelimiterIconSettingsTagHelper DelimiterIconSettings { get; set; }

        [HtmlAttributeNotBound]
        public BreadcrumbRootIconSettingsTagHelper RootIconSettings { get; set; }

        [HtmlAttributeNotBound]
        public BreadcrumbItemsTagHelper Items { get; set; }

        public string OnChange { get; set; }

        public string OnClick { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// GenerateId runs before the tag is built, so Id is set. The content is cleared so that
        /// the markup of the child tags does not end up inside the nav.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("nav", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "nav";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Breadcrumb", Serialize());
        }

        /// <summary>
        /// Handler names become client handlers through CreateHandler. Unset events are left out,
        /// and with neither name set the dictionary is empty.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            return events;
        }

        /// <summary>
        /// Adds to whatever the base settings already hold. Nested settings are written only when
        /// they serialize to at least one key, so an empty child tag adds nothing.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            if (Navigational.HasValue)
            {
                settings["navigational"] = Navigational;
            }

            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }

            if (BindToLocation.HasValue)
            {
                settings["bindToLocation"] = BindToLocation;
            }

            if (Gap.HasValue)
            {
                settings["gap"] = Gap;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (DelimiterIconSettings != null)
            {
                var delimiterIconSettingsJson = DelimiterIconSettings.Serialize();
                if (delimiterIconSettingsJson.Any())
                {
                    settings["delimiterIcon"] = delimiterIconSettingsJson;
                }
            }

            if (RootIconSettings != null)
            {
                var rootIconSettingsJson = RootIconSettings.Serialize();
                if (rootIconSettingsJson.Any())
                {
                    settings["rootIcon"] = rootIconSettingsJson;
                }
            }

            // Each collected item serializes on its own. With three item tags, the option is a
            // list of three dictionaries in the order they were added.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            // Messages always exists, so only its content decides the outcome: an empty result
            // leaves the key out rather than sending an empty object.
            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            return settings;
        }
    }
}
