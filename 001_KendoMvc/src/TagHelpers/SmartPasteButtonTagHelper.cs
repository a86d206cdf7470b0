using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using System.Text.Encodings.Web;

    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    
    /// <summary>
    /// Defines the tag helper for &lt;smartpastebutton&gt; element.
    /// </summary>
    [RestrictChildren("service", "form-fields", "cancel-icon", "icon")]
    [HtmlTargetElement("kendo-smartpastebutton")]
    
    public class SmartPasteButtonTagHelper : TagHelperBase
    {

		public SmartPasteButtonTagHelper(Kendo.Mvc.Rendering.IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// Defines the configuration options  
        /// (for remote data, it defines the settings of the request for obtaining information  
        /// for the form based on selected text)
        /// </summary>
		[HtmlAttributeNotBound]
        public SmartPasteButtonServiceTagHelper Service { get; set; }

        public async override Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            //Get child tag helper elements
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the service settings only when a service child tag set the Service property;
        /// otherwise the "service" key is absent.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            Dictionary<string, object> result = SerializeSettings();
            
            if (Service != null)
            {
                Dictionary<string, object> service = Service.SerializeSettings();
                result["service"] = service;
            }
            return result;
        }
        
        /// <summary>
        /// An id is generated first because the selector used by the initialization script depends
        /// on it. The element is rendered as a div whose attributes come from the generator.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output) 
        {
            GenerateId(output);
            Dictionary<string, object> attributes = new Dictionary<string, object>();
            
            TagBuilder initTag = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";
            output.MergeAttributes(initTag);
        }
		
		protected override string GetInitializationScript()
        {
            // The serialized settings become the start-up options of the client "SmartPasteButton"
            // widget, bound through the element selector.
            return Initializer.Initialize(Selector, "SmartPasteButton", Serialize());
        }
        
        /// <summary>
        /// A handler for the event that is raised before the request is created.
        /// </summary>
        public string OnRequestStart { get; set; }
        /// <summary>
        /// A handler for the event that is raised when the request finishes successfully.
        /// </summary>
        public string OnRequestEnd { get; set; }
        /// <summary>
        /// A handler for the event that is raised when a transport error occurs.
        /// </summary>
        public string OnError { get; set; }
        /// <summary>
        /// A handler for the event that is raised when a user clicks the widget.
        /// </summary>
        public string OnClick { get; set; }
        /// <summary>
        /// A handler for the event that is raised when the user presses or releases a key. Contains an object platform-specific information about the key and custom information about whether altKey, ctrlKey, or shiftKey are pressed.
        /// </summary>
        public string OnKendoKeydown { get; set; }
		
        /// <summary>
        /// Each handler string that is set is wrapped into a client handler under its event name.
        /// Handlers that are not set leave out their key.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            Dictionary<string,object> settings = new Dictionary<string,object>();
            
            if (OnRequestStart.HasValue())
            {
                settings["requestStart"] = CreateHandler(OnRequestStart);
            }
            if (OnRequestEnd.HasValue())
            {
                settings["requestEnd"] = CreateHandler(OnRequestEnd);
            }
            if (OnError.HasValue())
            {
                settings["error"] = CreateHandler(OnError);
            }
            if (OnClick.HasValue())
            {
                settings["click"] = CreateHandler(OnClick);
            }
            if (OnKendoKeydown.HasValue())
            {
                settings["kendoKeydown"] = CreateHandler(OnKendoKeydown);
            }
            return settings;
        }

        /// <summary>
        /// Defines whether the Read button is rendered. 
        /// If set to true, the read button text defaults to "Read from Clipboard". 
        /// For details on how to change the text, refer to article-read-button.html#translations[readButton text]. 
        /// If false, the read button is not rendered. 
        /// Set it to false when you want to disable filling the widget after clicking it.
        /// The supported values are:
        /// 
        /// * `true` 
        /// * `false` (default)
        /// </summary>
        public bool? Enable { get; set; }
        /// <summary>
        /// Defines the icon name when the request is canceled
        /// </summary>
		[HtmlAttributeName("cancel-icon")]
        public string CancelIcon { get; set; }
        /// <summary>
        /// Defines the icon settings when the request is canceled
        /// </summary>
		[HtmlAttributeNotBound]
        public SmartPasteButtonCancelIconSettingsTagHelper CancelIconSettings { get; set; }
        /// <summary>
        /// Defines the icon name
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }
        /// <summary>
        /// Defines the icon settings
        /// </summary>
		[HtmlAttributeNotBound]
        public SmartPasteButtonIconSettingsTagHelper IconSettings { get; set; }
        /// <summary>
        /// Defines the icon name used in the widget's end position.
        /// </summary>
        public string EndIcon { get; set; }
        /// <summary>
        /// Defines the text used in the widget.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Defines the size of the widget.  
        /// For more information, refer to article-size.html[Button styles (Sizing)].  
        /// The supported values are:
        /// 
        /// * `ButtonSize.None`
        /// * `ButtonSize.Small`
        /// * `ButtonSize.Medium` (default)
        /// * `ButtonSize.Large`
        /// </summary>
        public Kendo.Mvc.UI.ButtonSize? Size { get; set; }
        /// <summary>
        /// Defines the border-radius of the widget.  
        /// For more information, refer to article-rounded.html[Button styles (Rounded)]. 
        /// The supported values are:
        /// 
        /// * `Rounded.None`
        /// * `Rounded.Small` 
        /// * `Rounded.Medium`
        /// * `Rounded.Large`
        /// * `Rounded.Full`  (default)
        /// 
        /// For rectangular buttons, set the `Rounded` to `Rounded.None`.
        /// </summary>
        public Kendo.Mvc.UI.Rounded? Rounded { get; set; }
        /// <summary>
        /// Defines the fillMode of the widget.  
        /// For more information, refer to article-fillmode.html[Button styles (FillMode)]. 
        /// The supported values are:
        /// 
        /// * `FillMode.Flat`
        /// * `FillMode.Outline`
        /// * `FillMode.Link`
        /// * `FillMode.Solid` (default)
        /// </summary>
        public Kendo.Mvc.UI.FillMode? FillMode { get; set; }
        /// <summary>
        /// Defines the themeColor of the widget.  
        /// For more information, refer to article-theme-color.html[Button styles (Theme Color)]. 
        /// The supported values are:
        /// 
        /// * `ThemeColor.Base` - Sets the `Base` color of the Button.
        /// * `ThemeColor.Primary` (default) - Sets the `Primary` color of the Button.
        /// * `ThemeColor.Secondary` - Sets the `Secondary` color of the Button.
        /// * `ThemeColor.Tertiary` - Sets the `Tertiary` color of the Button.
        /// * `ThemeColor.Info` - Sets the `Info` color of the Button.
        /// * `ThemeColor.Success` - Sets the `Success` color of the Button.
        /// * `ThemeColor.Warning` - Sets the `Warning` color of the Button.
        /// * `ThemeColor.Error` - Sets the `Error` color of the Button.
        /// * `ThemeColor.Dark` - Sets the `Dark` color of the Button.
        /// * `ThemeColor.Light` - Sets the `Light` color of the Button.
        /// * `ThemeColor.Inverse` - Sets the `Inverse` color of the Button.    
        /// * `ThemeColor.Inherit` - Sets the `Inherit` color of the Button.
        /// </summary>
        public Kendo.Mvc.UI.ThemeColor? ThemeColor { get; set; }
        /// <summary>
        /// Configures the &lt;grid&gt; schema of the data payload
        /// </summary>
		[HtmlAttributeNotBound]
        public SmartPasteButtonFormFieldsTagHelper FormFields { get; set; }

        /// <summary>
        /// Starts from the base settings and adds only the values that were set, so client defaults
        /// apply to everything left out.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string,object> settings = base.SerializeSettings();

            if (Enable.HasValue)
            {
                // Nullable, so that an explicit false is still emitted; only null leaves out the
                // key.
                settings["enable"] = Enable;
            }
            // The plain "cancel-icon" attribute takes precedence over a nested cancel-icon tag.
            // When both are present, the nested tag is ignored.
            if (CancelIcon.HasValue())
            {
                settings["cancelIcon"] = CancelIcon;
            }
            else if (CancelIconSettings != null)
            {
                Dictionary<string, object> cancelIcon = CancelIconSettings.Serialize();

                // A nested tag with no name and no variant serializes as empty and is not emitted.
                if (cancelIcon.Any())
                {
                    settings["cancelIcon"] = cancelIcon;
                }
            }
            // Same precedence as for the cancel icon: the "icon" attribute wins over a nested icon
            // tag.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                Dictionary<string, object> icon = IconSettings.Serialize();

                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }
            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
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
            if (FormFields != null)
            {
                // Lazily projected; Any() and the later serializer each enumerate the query and
                // re-run Serialize on the fields.
                IEnumerable<Dictionary<string, object>> formFields = from i in FormFields
                                    select i.Serialize();

                // An empty form-fields tag leaves out "formFields" rather than sending an empty
                // list.
                if (formFields.Any())
                {
                    settings["formFields"] = formFields;
                }
			}


            return settings;
        }

    }
}
