/*
 * Tag helpers for the ActionSheet's nested markup: an action-buttons collection of action-button
 * elements, an items collection, and a start-button element. Each helper's AddSelfToParent looks
 * up its parent in context.Items, keyed by the parent's type. It then either adds itself to the
 * parent's list or sets itself as the parent's ActionButtons, Items or StartButton. This lets the
 * ActionSheet helper reach all its parts. Attribute values are kept in properties, and
 * SerializeSettings turns only the ones that are set into a dictionary keyed by the client option
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
	/// The Action Button tag helper.
    /// </summary>
    [SuppressTagRendering]
    [RestrictChildren("icon")]
    [HtmlTargetElement("action-button", ParentTag = "action-buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class ActionSheetActionButtonTagHelper : TagHelperCollectionItemBase
    {
        public ActionSheetActionButtonTagHelper() : base()
        {
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The button attaches only when an ActionSheetActionButtonsTagHelper is registered in
        /// context.Items under its type; otherwise it is left out without an error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ActionSheetActionButtonsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as ActionSheetActionButtonsTagHelper);
                parent.Add(this);
            }
        }

        /// <summary>
        /// Public wrapper over the internal SerializeSettings; each call builds a new dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
		/// Specifies the JavaScript function which will be executed when the button is clicked. The function will be bound
		/// to the Button instance.
        /// </summary>
        public string Click { get; set; }

        /// <summary>
		/// Specifies whether the button is disabled.
        /// </summary>
        public bool? Disabled { get; set; }

        /// <summary>
		/// Specifies the icon class of the button.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
		/// Specifies the icon settings of the button.
        /// </summary>
        [HtmlAttributeNotBound]
        public ActionSheetActionButtonIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
		/// Specifies the icon class of the button.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// Specifies the text of the button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Specifies the size of the button.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Specifies the corner radius of the button.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Specifies the fill mode of the button.
        /// </summary>
        public ButtonFillMode? FillMode { get; set; }

        /// <summary>
        /// Specifies the theme color of the button.
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Builds the options from scratch, leaving out every option that is unset, so an untouched
        /// button serializes to an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            // The click value passes through CreateHandler instead of being stored as the raw
            // string like the other text options.
            if (Click?.HasValue() == true)
            {
                serialized["click"] = CreateHandler(Click);
            }

            // Nullable options are written only when set, so an explicit false for Disabled is
            // kept while an unset Disabled is omitted.
            if (Disabled.HasValue)
            {
                serialized["disabled"] = Disabled;
            }

            // The icon attribute wins over IconSettings, which is consulted only when Icon has no
            // value. The settings are used only if they serialize to at least one entry, so an
            // empty icon child adds no icon key.
            if (Icon?.HasValue() == true)
            {
                serialized["icon"] = Icon;
            } else if (IconSettings != null) {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any()) {
                    serialized["icon"] = iconSettings;
                }
            }

            if (IconClass?.HasValue() == true)
            {
                serialized["iconClass"] = IconClass;
            }

            if (Text?.HasValue() == true)
            {
                serialized["text"] = Text;
            }

            // Size, Rounded, FillMode and ThemeColor are stored through their Serialize
            // extensions, not as enum values.
            if (Size.HasValue)
            {
                serialized["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                serialized["rounded"] = Rounded.Serialize();
            }

            if (FillMode.HasValue)
            {
                serialized["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                serialized["themeColor"] = ThemeColor.Serialize();
            }

            return serialized;
        }
    }

    /// <summary>
	/// ActionSheetActionButtonsTagHelper
    /// </summary>
    [SuppressTagRendering]
    [RestrictChildren("action-button")]
    [HtmlTargetElement("action-buttons", ParentTag = "kendo-actionsheet")]
    public class ActionSheetActionButtonsTagHelper : TagHelperCollectionBase<ActionSheetActionButtonTagHelper>
    {
        /// <summary>
        /// Each instance hands its own new list to the base collection.
        /// </summary>
        public ActionSheetActionButtonsTagHelper() : base(new List<ActionSheetActionButtonTagHelper>())
        {
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ActionSheetTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as ActionSheetTagHelper);
                // The collection is assigned, not added, so a second action-buttons element under
                // the same sheet replaces the first.
                parent.ActionButtons = this;
            }
        }

        public IList<ActionSheetActionButtonTagHelper> ActionButtons
        {
            get
            {
                return InternalRef;
            }
        }
    }

    /// <summary>
	/// ActionSheetItemsTagHelper
    /// </summary>
    [SuppressTagRendering]
    [RestrictChildren("item")]
    [HtmlTargetElement("items", ParentTag = "kendo-actionsheet")]
    public class ActionSheetItemsTagHelper : TagHelperCollectionBase<ActionSheetItemTagHelper>
    {
        public ActionSheetItemsTagHelper() : base(new List<ActionSheetItemTagHelper>())
        {
        }

        /// <summary>
        /// Among the helpers here, only the items collection calls AddSelfToContext in Init, and it
        /// does so before base.Init runs.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ActionSheetTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as ActionSheetTagHelper);
                // As with action-buttons, a later items element replaces an earlier one on the
                // parent.
                parent.Items = this;
            }
        }

        public IList<ActionSheetItemTagHelper> Items
        {
            get
            {
                return InternalRef;
            }
        }
    }

    /// <summary>
	/// The Start Button tag helper.
    /// </summary>
    [SuppressTagRendering]
    [RestrictChildren("icon")]
    [HtmlTargetElement("start-button", ParentTag = "kendo-actionsheet", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class ActionSheetStartButtonSettingsTagHelper : TagHelperChildBase
    {
        public ActionSheetStartButtonSettingsTagHelper() : base()
        {
        }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ActionSheetTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as ActionSheetTagHelper);
                // The start button is a single child, so it is set on the parent rather than
                // added, and a second start-button replaces the first.
                parent.StartButton = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
		/// Specifies the icon class of the button.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
		/// Specifies the icon settings of the button.
        /// </summary>
        [HtmlAttributeNotBound]
        public ActionSheetStartButtonIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
		/// Specifies the JavaScript function which will be executed when the button is clicked. The function will be bound
		/// to the Button instance.
        /// </summary>
        public string Click { get; set; }

        /// <summary>
        /// Follows the same rules as the action button's serializer, limited to icon and click. A
        /// valued Icon overrides IconSettings, empty icon settings add nothing, and click goes
        /// through CreateHandler.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (Icon?.HasValue() == true)
            {
                serialized["icon"] = Icon;
            } else if (IconSettings != null) {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any()) {
                    serialized["icon"] = iconSettings;
                }
            }

            if (Click?.HasValue() == true)
            {
                serialized["click"] = CreateHandler(Click);
            }

            return serialized;
        }
    }
}
