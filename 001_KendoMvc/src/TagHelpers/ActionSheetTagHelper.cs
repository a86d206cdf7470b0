using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Razor.Runtime;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper for the Kendo UI ActionSheet.
    /// </summary>
    [HtmlTargetElement("kendo-actionsheet")]
	[RestrictChildren("items", "action-buttons", "content-template", "footer-template", "popup-animation", "start-button")]
    public partial class ActionSheetTagHelper : TagHelperBase, ITemplateComponent
    {
        /// <summary>
        /// Serialize looks up Templates under these keys. An entry here is written after
        /// SerializeSettings, so it replaces any contentTemplate or footerTemplate built from the
        /// Id, string or handler properties.
        /// </summary>
        private const string ContentTemplateName = "content-template";
        private const string FooterTemplateName = "footer-template";

        /// <summary>
        /// Filled outside attribute binding. Serialize wraps each value as a client handler, so the
        /// text is emitted as script rather than as a quoted string.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of the <see cref="ActionSheetTagHelper"/> class.
        /// </summary>
        /// <param name="generator">The Kendo Html Generator.</param>
        public ActionSheetTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Gets the animation config for the ActionSheet.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        [HtmlAttributeNotBound]
        public PopupAnimationSettingsTagHelper Animation
        {
            get;
            set;
        }

        /// <summary>
        /// Render the TagHelper's output to the context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {

            // Child content runs first, so nested tags have set Animation, Items, ActionButtons,
            // StartButton and Templates before base.ProcessAsync renders with them.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from the generated settings. The animation and template keys below overwrite
            // entries with the same name.
            var options = SerializeSettings();

            if (Animation != null)
            {
                // The settings are serialized before the Enabled check, so they are read even when
                // animation ends up switched off.
                var animationSettings = Animation.Serialize();
                // An object is written only when there are settings and Enabled is unset or true.
                // For example, a duration with Enabled unset gives "animation": { ... }.
                if (animationSettings.Any() && (!Animation.Enabled.HasValue || Animation.Enabled.Value))
                {
                    options["animation"] = animationSettings;
                }

                else if(Animation.Enabled.HasValue)
                {
                    // This branch is reached when the settings are empty or Enabled is false. If
                    // Enabled is true with no settings, no animation key is written at all.
                    if (!Animation.Enabled.Value)
                    {
                        // The bare false turns animation off and ignores any other animation
                        // settings. For example, Enabled=false plus a duration gives "animation":
                        // false.
                        options["animation"] = Animation.Enabled;
                    }
                }

            }

            if (Templates.ContainsKey(ContentTemplateName))
            {
                // A template from a child tag takes priority over ContentTemplateId,
                // ContentTemplate and ContentTemplateHandler.
                options["contentTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = Templates[ContentTemplateName]
                };
            }

            if (Templates.ContainsKey(FooterTemplateName))
            {
                options["footerTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = Templates[FooterTemplateName]
                };
            }

            return options;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId must run before GenerateTag, which reads Id.
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // The rendered element is an empty div carrying only what the generator builds from Id
            // and Name. The client widget is set up on it through Selector.
            var tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "div";
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            // Uses the full Serialize output, so animation and template options are included only
            // if the children have already run.
            return Initializer.Initialize(Selector, "ActionSheet", Serialize());
        }

        /// <summary>
        /// Set the function which will be executed each time when the ActionSheet activate.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public string OnActivate
        {
            get; set;
        }

        /// <summary>
        /// Set the function which will be executed each time when the ActionSheet closes.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public string OnClose
        {
            get; set;
        }

        /// <summary>
        /// Set the function which will be executed each time when the ActionSheet deactivate.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public string OnDeactivate
        {
            get; set;
        }

        /// <summary>
        /// Set the function which will be executed each time when the ActionSheet opens.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public string OnOpen
        {
            get; set;
        }

        /// <summary>
        /// Set the Function which is fired when ActionSheet receive kendoKeydown event.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public string OnKendoKeydown
        {
            get; set;
        }

        /// <summary>
        /// Serializes the events.
        /// </summary>
        /// <returns>Dictionary with events.</returns>
        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only handlers that are set are emitted; an unset handler leaves the client default.
            // Each value goes through CreateHandler, so it is written as script, not as a string.
            var options = new Dictionary<string, object>();

            if (OnActivate.HasValue())
            {
                options["activate"] = CreateHandler(OnActivate);
            }
            if (OnClose.HasValue())
            {
                options["close"] = CreateHandler(OnClose);
            }
            if (OnDeactivate.HasValue())
            {
                options["deactivate"] = CreateHandler(OnDeactivate);
            }
            if (OnOpen.HasValue())
            {
                options["open"] = CreateHandler(OnOpen);
            }
            if (OnKendoKeydown.HasValue())
            {
                options["kendoKeydown"] = CreateHandler(OnKendoKeydown);
            }
            return options;
        }

        #region Properties

        /// <summary>
        /// Gets the actionButtons config which will be passed to the ActionSheet constructor.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        [HtmlAttributeNotBound]
        public ActionSheetActionButtonsTagHelper ActionButtons
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the ActionSheet adjusts its container based on the screen size.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        public bool? Adaptive
        {
            get; set;
        }

        /// <summary>
        /// Defines whether the ActionSheet will show a close button.
        /// </summary>
        /// <value><c>true</c> by default.</value>
        public bool? CloseButton
        {
            get; set;
        }

        /// <summary>
        /// Defines whether the ActionSheet will be closed if the user clicks on any action button.
        /// </summary>
        /// <value><c>true</c> by default.</value>
        public bool? CloseOnClick
        {
            get; set;
        }

        /// <summary>
        /// Sets the template for the ActionSheet content.
        /// </summary>
        public string ContentTemplate
        {
            // The generated SerializeSettings uses this only when ContentTemplateId is not set. A
            // content-template child overrides it.
            get;
            set;
        }

        /// <summary>
        /// Defines the ID of a kendo-template tag used as content of the ActionSheet.
        /// </summary>
        public string ContentTemplateId
        {
            get; set;
        }

        /// <summary>
        /// Sets a view as content template for the TagHelper.
        /// </summary>
        public IHtmlContent ContentTemplateView
        {
            get
            {
                // Write-only in effect: the getter always returns null.
                return null;
            }
            set
            {
                // The view is rendered to a string at assignment and replaces any ContentTemplate
                // already set. The last one assigned wins.
                ContentTemplate = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Sets template function received the ActionSheet template data as a parameter.
        /// </summary>
        public string ContentTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the template for the footer, rendered each time the ActionSheet children change.
        /// </summary>
        public string FooterTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the ID of a kendo-template tag used as footer of the ActionSheet.
        /// </summary>
        public string FooterTemplateId
        {
            get; set;
        }

        /// <summary>
        /// Sets a view as footer template for the TagHelper.
        /// </summary>
        public IHtmlContent FooterTemplateView
        {
            get
            {
                // Write-only in effect: the getter always returns null.
                return null;
            }
            set
            {
                // The view is rendered to a string at assignment and replaces any FooterTemplate
                // already set.
                FooterTemplate = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Sets template function received the ActionSheet template data as a parameter.
        /// </summary>
        public string FooterTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Defines whether the ActionSheet will be displayed in fullscreen mode.
        /// </summary>
        public bool? Fullscreen
        {
            get; set;
        }

        /// <summary>
        /// Gets the items config which will be passed to the ActionSheet constructor.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        [HtmlAttributeNotBound]
        public ActionSheetItemsTagHelper Items
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the startButton config which will be passed to the ActionSheet constructor.
        /// </summary>
        /// <value><c>null</c> by default.</value>
        [HtmlAttributeNotBound]
        public ActionSheetStartButtonSettingsTagHelper StartButton
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the subtitle of the ActionSheet.
        /// </summary>
        public string Subtitle
        {
            get; set;
        }

        /// <summary>
        /// Defines the title of the ActionSheet.
        /// </summary>
        public string Title
        {
            get; set;
        }

        #endregion
        #region Sub Properties

        /// <summary>
        /// Defines the alignment of the list of action buttons.
        /// </summary>
        /// <value>Default option is: "center".</value>
        public ActionButtonsAlignment? ActionButtonsAlignment
        {
            get; set;
        }

        /// <summary>
        /// Defines the orientation of the list of action buttons.
        /// </summary>
        /// <value>Default option is: "horizontal".</value>
        public ActionButtonsOrientation? ActionButtonsOrientation
        {
            get; set;
        }

        #endregion
    }
}
