/*
 * Tag helpers that turn the `preview-pane` element of a `kendo-taskboard`, and the `buttons`
 * elements under `preview-pane` and `editable`, into settings dictionaries. Each helper registers
 * itself with its parent through `AddSelfToParent`, looking the parent up in `context.Items` by
 * the parent's type. Each button is added to its collection, and the collection is set as
 * `Buttons` on the preview pane or editable settings. When serialized, the preview pane turns each
 * button into a dictionary and adds template entries. A template can come from an id, inline
 * markup, a handler name or a nested template element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("buttons", ParentTag = "editable")]
    [RestrictChildren("button")]
    [SuppressTagRendering]
    public class TaskBoardEditableSettingsButtonsTagHelper : TagHelperCollectionBase<TaskBoardEditableSettingsButtonTagHelper>
    {
        public TaskBoardEditableSettingsButtonsTagHelper() : base(new List<TaskBoardEditableSettingsButtonTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches this collection to the editable settings only when that parent's type is a key
        /// in `context.Items`. Otherwise the collection is not linked anywhere, and no error is
        /// raised.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardEditableSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardEditableSettingsTagHelper).Buttons = this;
            }
        }

        /// <summary>
        /// Exposes the list held by the base as `InternalRef`, which the button children fill.
        /// </summary>
        public IList<TaskBoardEditableSettingsButtonTagHelper> Buttons
        {
            get
            {
                return this.InternalRef;
            }
        }
    }

    [HtmlTargetElement("button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class TaskBoardPreviewPaneSettingsButtonTagHelper : TagHelperCollectionItemBase
    {
        public TaskBoardPreviewPaneSettingsButtonTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this button to the preview pane's button collection when that collection is present
        /// in `context.Items`. Without it, the button is left out of the output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardPreviewPaneSettingsButtonsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardPreviewPaneSettingsButtonsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Hides the base `Serialize` with `new`, so callers that use this type directly get only
        /// the keys built by `SerializeSettings`.
        /// </summary>
        public new Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public string Text { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardPreviewPaneButtonIconSettingsTagHelper IconSettings { get; set; }

        public string SpriteCssClass { get; set; }

        public string Command { get; set; }
        
        public string Options { get; set; }

        public bool? Primary { get; set; }

        /// <summary>
        /// Builds the client settings for one button. A key is written only when its value is set,
        /// so unset properties are absent rather than null. The null-conditional check makes a null
        /// string evaluate to false.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            

            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }
            

            // A string `Icon` attribute takes priority over `IconSettings`. The nested icon
            // settings are used only when no icon string was given, and only when they produce at
            // least one key.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any())
                    settings["icon"] = iconSettings;
            }
            

            if (SpriteCssClass?.HasValue() == true)
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }
            

            if (Command?.HasValue() == true)
            {
                settings["command"] = Command;
            }
            

            if (Options?.HasValue() == true)
            {
                settings["options"] = Options;
            }

            // Tests `HasValue` instead of the value itself, so an explicit `false` is still sent
            // as `"primary": false`.
            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }
            
            return settings;

        }
    }

    [HtmlTargetElement("buttons", ParentTag = "preview-pane")]
    [RestrictChildren("button")]
    [SuppressTagRendering]
    public class TaskBoardPreviewPaneSettingsButtonsTagHelper : TagHelperCollectionBase<TaskBoardPreviewPaneSettingsButtonTagHelper>
    {
        public TaskBoardPreviewPaneSettingsButtonsTagHelper() : base(new List<TaskBoardPreviewPaneSettingsButtonTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as the preview pane's `Buttons` when the preview pane is found in
        /// `context.Items`.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardPreviewPaneSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardPreviewPaneSettingsTagHelper).Buttons = this;
            }
        }

        public IList<TaskBoardPreviewPaneSettingsButtonTagHelper> Buttons
        {
            get
            {
                return this.InternalRef;
            }
        }
    }

    [HtmlTargetElement("preview-pane", ParentTag = "kendo-taskboard", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("buttons", "preview-pane-header-template", "preview-pane-template")]
    [SuppressTagRendering]
    public class TaskBoardPreviewPaneSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        private const string HeaderTemplateName = "preview-pane-header-template";
        private const string TemplateName = "preview-pane-template";
        
        /// <summary>
        /// Holds markup keyed by template element name. `Serialize` reads only the header and body
        /// template keys.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public TaskBoardPreviewPaneSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Makes this preview pane the task board's `PreviewPane` when the board is present in
        /// `context.Items`.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardTagHelper).PreviewPane = this;
            }
        }

        /// <summary>
        /// Runs `SerializeSettings` first, then overwrites `template` and `headerTemplate` with any
        /// entries from `Templates`. A nested template element therefore wins over the
        /// `TemplateId`, `Template` and `TemplateHandler` attributes.
        /// </summary>
        public new Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            
            if (Templates.ContainsKey(HeaderTemplateName))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = Templates[HeaderTemplateName]
                };
            }
            
            if (Templates.ContainsKey(TemplateName))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = Templates[TemplateName]
                };
            }
            
            return settings;
        }

        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardPreviewPaneSettingsButtonsTagHelper Buttons { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Write-only in effect: the getter always returns null. The setter renders the content to
        /// a string and stores it in `Template`, replacing any earlier value.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                return null;
            }
            set
            {
                Template = value.PartialViewToString();
            }
        }

        public string TemplateHandler { get; set; }

        public string HeaderTemplate { get; set; }

        public string HeaderTemplateId { get; set; }

        /// <summary>
        /// Same pattern as `TemplateView`, but the rendered content goes into `HeaderTemplate`.
        /// </summary>
        public IHtmlContent HeaderTemplateView
        {
            get
            {
                return null;
            }
            set
            {
                HeaderTemplate = value.PartialViewToString();
            }
        }

        public string HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Builds the preview pane's settings from its buttons and its template attributes. The
        /// `Templates` overrides are applied afterwards in `Serialize`.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            
            if (Buttons != null)
            {
                // `Select` is deferred, so `Any()` calls `Serialize` on the first button to test
                // for content. The stored value is the query itself, which serializes each button
                // again whenever the result is enumerated.
                var buttons = Buttons.Select(i => i.Serialize());
                if (buttons.Any())
                    settings["buttons"] = buttons;
            }
            

            // Picks the first one set of `TemplateId`, `Template` and `TemplateHandler`. For
            // example, if `TemplateId` is `"card"` and `Template` is also set, the result is a
            // handler string of `jQuery('`, then `IdPrefix`, then `card').html()`, and `Template`
            // is ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {   
                    HandlerName = "jQuery('" + IdPrefix + TemplateId + "').html()"
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // Inline markup is stored as a plain string, unlike the id and handler forms,
                // which are wrapped in `ClientHandlerDescriptor`.
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            

            // The header template follows the same order as the body: `HeaderTemplateId`, then
            // `HeaderTemplate`, then `HeaderTemplateHandler`. Empty strings count as unset.
            if (!string.IsNullOrEmpty(HeaderTemplateId))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor
                {   
                    HandlerName = "jQuery('" + IdPrefix + HeaderTemplateId + "').html()"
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
            
            return settings;
        }
    }
}
