using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Split Button Tag Helper class.
    /// </summary>
    /// <example>
    /// <code name="Razor Split Button TagHelper">
    ///  &lt;kendo-splitbutton name="splitbutton" text="Text"&gt;
    ///     &lt;items&gt;
    ///         &lt;splitbutton-item text="Approve" url="https://google.com"/&gt;
    ///         &lt;splitbutton-item text="Remove" url="@Url.Action("Remove", "SplitButton")" /&gt;
    ///         &lt;splitbutton-item text="Edit"/&gt;
    ///     &lt;/items&gt;
    /// &lt;/kendo-splitbutton&gt;
    /// </code>
    /// </example>
    [HtmlTargetElement("kendo-splitbutton")]
    [RestrictChildren("splitbutton-items", "popup", "messages", "item-template", "arrow-icon", "icon")]
    public class SplitButtonTagHelper : TagHelperBase, ITemplateComponent
    {
        /// <summary>
        /// Same name as the allowed child element. Serialize looks this key up in Templates, so the
        /// two must stay in sync.
        /// </summary>
        private const string ItemTemplateName = "item-template";

        /// <summary>
        /// Not bound from markup attributes. Filled in code and read only by Serialize.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of <see cref="SplitButtonTagHelper" /> class.
        /// </summary>
        public SplitButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Processes an HTML element.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext" />.</param>
        /// <param name="output">The <see cref="TagHelperOutput" />.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first runs the nested child tag helpers, so Items, Popup,
            // Messages, the icon settings and Templates are set before the base class renders and
            // serializes. Swapping these two calls would serialize while they are still empty.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The item-template child entry is applied after SerializeSettings, so it overrides any
        /// itemTemplate chosen from ItemTemplateId, ItemTemplate or ItemTemplateHandler. Its
        /// content goes out as a client expression, not as a quoted string.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (Templates.ContainsKey(ItemTemplateName))
            {
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[ItemTemplateName] };
            }

            return settings;
        }

        /// <summary>
        /// The text of the main button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Always renders a button element. The extra attribute dictionary is empty, so only what
        /// the generator derives from Id and Name is merged.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            // Must run before GenerateTag, which reads Id.
            GenerateId(output);

            var linkHtmlAttributes = new Dictionary<string, object>();

            var linkBuilder = Generator.GenerateTag("button", ViewContext, Id, Name, linkHtmlAttributes);

            // Set explicitly because MergeAttributes copies only attributes, not the builder's tag
            // name.
            output.TagName = "button";

            // Append HTML-encodes the text, so markup in Text is shown literally.
            output.Content.Append(Text);

            output.MergeAttributes(linkBuilder);
        }

        protected override string GetInitializationScript()
        {
            // Uses Serialize rather than SerializeSettings so that a template from the
            // item-template child element is included.
            return Initializer.Initialize(Selector, "SplitButton", Serialize());
        }

        /// <summary>
        /// Specifies the name of the client-side &quot;click&quot; event handler
        /// that is executed when the user clicks the button. Registering for this event is the preferred way to handle the Button&#39;s
        /// click behavior as it offers more flexibility.
        /// </summary>
        public string OnClick { get; set; }

        /// <summary>
        /// Specifies the name of the client-side &quot;open&quot; event handler
        /// that is triggered when the SplitButton opens its popup list.
        /// </summary>
        public string OnOpen { get; set; }

        /// <summary>
        /// Specifies the name of the client-side &quot;close&quot; event handler
        /// that is triggered when the SplitButton closes its popup list.
        /// </summary>
        public string OnClose { get; set; }

        /// <summary>
        /// Only non-empty handler names produce an entry. With none set, the result is an empty
        /// dictionary.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnClick?.HasValue() == true)
            {
                events["click"] = CreateHandler(OnClick);
            }

            if (OnOpen?.HasValue() == true)
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose?.HasValue() == true)
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        /// <summary>
        /// Sets one of the predefined Telerik SVG icons that are rendered in the arrow icon of the SplitButton.
        /// </summary>
        [HtmlAttributeName("arrow-icon")]
        public string ArrowIcon { get; set; }

        /// <summary>
        /// Assigns additional attributes to the arrow icon of the SplitButton component.
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonArrowIconSettingsTagHelper ArrowIconSettings { get; set; }

        /// <summary>
        /// Indicates whether the SplitButton is enabled or is disabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets one of the predefined Telerik SVG icons that are rendered at the end of the text in the HTML button element of the main button.
        /// </summary>
        public string EndIcon { get; set; }

        /// <summary>
        /// Sets one of the predefined Telerik SVG icons that are rendered at the start of the text in the HTML button element of the main button.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Assigns additional attributes to the icon of the main button.
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Sets a custom icon font CSS class that is rendered in a &lt;span&gt; element at the start of the text in the HTML button element.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// The URL of an image that is rendered in an &lt;img&gt; element at the start of the text in the HTML button element of the main button.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Defines items.
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonItemsTagHelper Items { get; set; }

        /// <summary>
        /// The template for each SplitButton item. The item properties that you can access are: dataItem,
        /// index, and text.
        /// </summary>
        public string ItemTemplate { get; set; }

        /// <summary>
        /// The ID of the element whose text is used as ItemTemplate for each SplitButton item.
        /// </summary>
        public string ItemTemplateId { get; set; }

        /// <summary>
        /// A Razor partial view that represents the template for each SplitButton item.
        /// In the template you can use the dataItem , index and text variables.
        /// </summary>
        /// <example>
        ///<code>
        /// &lt;script id="titleTemplate" type="text/kendo-tmpl"&gt;
        ///    &lt;#= dataItem.Text #&gt;
        /// &lt;/script&gt;
        ///
        /// @(Html.Kendo().SplitButton()
        /// .Name("splitbutton")
        /// .ItemTemplateHandler("itemTemplateTitle")
        /// .OnOpen("onOpen")
        /// .Text("Open")
        /// .Items(items =>
        /// {
        ///     items.Add().Text("Approve");
        ///     items.Add().Text("Remove");
        ///     items.Add().Text("Edit");
        /// })
        /// )
        ///
        /// //In the itemTemplateTitle you call the Razor partial view to render the template.
        /// &lt;script&gt;
        ///    function itemTemplateTitle(e) {
        ///        return kendo.template($('#titleTemplate').html());
        ///    }
        /// &lt;/script&gt;
        ///
        /// // Create a view named Title within the Shared folder and paste the following markup:
        ///
        /// &lt;span title="&lt;#= text #&gt;"&gt;&amp;nbsp; &lt;#= text #&gt;&lt;/span&gt;
        ///
        /// // Create a razor partial view to update. For example: ItemTemplateView.cshtml.
        /// // In it you can set the JavaScript object to Instance or otherwise manipulate the component with server-side code.
        /// // For example: @(Html.Kendo().SplitButton().Name("splitbutton").ItemTemplate(Html.Partial("~/Shared/Title.cshtml").ToString()));
        /// </code>
        /// </example>
        public IHtmlContent ItemTemplateView
        {
            // Always returns null. The property only exists so that a partial view can be
            // assigned.
            get
            {
                return null;
            }
            set
            {
                // Overwrites ItemTemplate, so whichever of the two is assigned last wins.
                this.ItemTemplate = value.PartialViewToString();
            }
        }

        /// <summary>
        /// The name of the JavaScript function that will be used as an item template. Kendo.template is called back on the client
        /// and passed the SplitButton's item definition.
        /// </summary>
        public string ItemTemplateHandler { get; set; }

        /// <summary>
        /// Configures the popup of the SplitButton.
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonPopupSettingsTagHelper Popup { get; set; }

        /// <summary>
        /// One or more class names used to configure a single icon (by using sprites) for the SplitButton.
        /// </summary>
        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Specifies the text messages that are used in the SplitButton.
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// Specifies the size of the Kendo UI for jQuery component. The available sizes are:
        /// `small`
        /// `medium`
        /// `large`.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;kendo-splitbutton name="splitButton" size="@ComponentSize.Medium" /&gt;
        /// </code>
        /// </example>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Specifies the border-radius of the Kendo UI for jQuery component. The available roundings are:
        /// `small`
        /// `medium`
        /// `full`
        /// `none` .
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;kendo-splitbutton name="splitButton" rounded="@Rounded.Full" /&gt;
        /// </code>
        /// </example>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Specifies the border and background of the Kendo UI for jQuery component. The available fill modes are:
        /// `solid`
        /// `outline`
        /// `flat`
        /// `link` .
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;kendo-splitbutton name="splitButton" fill-mode="@FillMode.Outline" /&gt;
        /// </code>
        /// </example>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Specifies the theme color of the Kendo UI for jQuery component. The available options are:
        /// `base`
        /// `primary`
        /// `secondary`
        /// `tertiary`
        /// `info`
        /// `success`
        /// `warning`
        /// `error`
        /// `dark`
        /// `light`
        /// `inverse`.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;kendo-splitbutton name="splitButton" theme-color="@ThemeColor.Primary" /&gt;
        /// </code>
        /// </example>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Each option is written only when set or non-empty, so client defaults apply to
        /// everything left out.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // A plain icon name takes precedence over ArrowIconSettings. The settings are ignored
            // whenever ArrowIcon has a value.
            if (ArrowIcon?.HasValue() == true)
            {
                settings["arrowIcon"] = ArrowIcon;
            }
            else if (ArrowIconSettings != null)
            {
                var arrowIconSerialized = ArrowIconSettings.Serialize();

                // Settings that serialize to nothing produce no key, rather than an empty object.
                if (arrowIconSerialized.Any())
                {
                    settings["arrowIcon"] = arrowIconSerialized;
                }
            }

            // Checked with HasValue rather than truthiness, so an explicit false is still sent.
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (EndIcon?.HasValue() == true)
            {
                settings["endIcon"] = EndIcon;
            }

            // Same precedence as the arrow icon: the Icon string wins over IconSettings.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSerialized = IconSettings.Serialize();

                if (iconSerialized.Any())
                {
                    settings["icon"] = iconSerialized;
                }
            }

            if (IconClass?.HasValue() == true)
            {
                settings["iconClass"] = IconClass;
            }

            if (ImageUrl?.HasValue() == true)
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (Items != null)
            {
                // Select is deferred. Any() serializes only the first item, and the stored
                // sequence serializes every item again each time it is enumerated.
                var itemsSerialized = Items.Select(i => i.Serialize());

                // An empty items element produces no items key.
                if (itemsSerialized.Any())
                {
                    settings["items"] = itemsSerialized;
                }
            }

            // Precedence is ItemTemplateId, then ItemTemplate, then ItemTemplateHandler. For
            // example, ItemTemplateId "titleTemplate" becomes a client expression that reads the
            // HTML of the element selected by IdPrefix followed by "titleTemplate".
            if (!string.IsNullOrEmpty(ItemTemplateId))
            {
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, ItemTemplateId) };
            }
            else if (!string.IsNullOrEmpty(ItemTemplate))
            {
                // Sent as a quoted template string, unlike the Id and handler forms, which are
                // emitted as client code.
                settings["itemTemplate"] = ItemTemplate;
            }
            else if (!string.IsNullOrEmpty(ItemTemplateHandler))
            {
                // The handler name is emitted unquoted, so it must name a client-side function.
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = ItemTemplateHandler };
            }

            if (Popup != null)
            {
                var popupSerialized = Popup.Serialize();

                if (popupSerialized.Any())
                {
                    settings["popup"] = popupSerialized;
                }
            }

            if (SpriteCssClass?.HasValue() == true)
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Messages != null)
            {
                var messagesSerialized = Messages.Serialize();

                if (messagesSerialized.Any())
                {
                    settings["messages"] = messagesSerialized;
                }
            }

            // Enum values go through the Serialize extension to get the client option value rather
            // than the enum name.
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            return settings;
        }
    }
}
