using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The base of the widget tag helpers (&lt;kendo-...&gt;): the tag is replaced by the widget's
    /// element (WriteHtml), and the widget's initialization script is written after it, or deferred
    /// to the page's deferred scripts. Child tags find the widget in the context items under its type.
    /// </summary>
    public abstract class TagHelperBase : TagHelper
    {
        private IJavaScriptInitializer initializer;

        protected TagHelperBase(IKendoHtmlGenerator generator)
        {
            Generator = generator;
        }

        /// <summary>
        /// Generates the widget's element.
        /// </summary>
        [HtmlAttributeNotBound]
        public IKendoHtmlGenerator Generator { get; }

        [HtmlAttributeNotBound]
        [ViewContext]
        public ViewContext ViewContext { get; set; }

        /// <summary>
        /// The name of the widget; the id of its element comes from it unless the tag has an id.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The id of the widget's element, set by <see cref="GenerateId"/>.
        /// </summary>
        [HtmlAttributeNotBound]
        public string Id { get; set; }

        /// <summary>
        /// When true, the initialization script goes to the page's deferred scripts
        /// (Html.Kendo().DeferredScripts()) instead of after the element.
        /// </summary>
        public bool Deferred { get; set; }

        /// <summary>
        /// Set when the widget only hands its settings to an editor container: it then renders
        /// neither element nor script.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsSettingsContainer { get; set; }

        /// <summary>
        /// The jQuery selector of the widget's element.
        /// </summary>
        protected string Selector
        {
            get { return IdPrefix + Id; }
        }

        protected string IdPrefix
        {
            get { return "#"; }
        }

        protected IJavaScriptInitializer Initializer
        {
            get { return initializer ??= DI.Current.Resolve<IJavaScriptInitializer>(); }
        }

        /// <summary>
        /// Registers the widget in the context items before its child tags run.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            context.Items[GetType()] = this;

            if (this is ITemplateComponent)
            {
                context.Items[typeof(ITemplateComponent)] = this;
            }

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            if (IsSettingsContainer)
            {
                return;
            }

            WriteHtml(output);

            var script = LicensingScript() + GetInitializationScript();

            if (Deferred)
            {
                ViewContext.AppendScriptToContext(script, Name);
            }
            else
            {
                output.PostElement.AppendHtml("<script>" + script + "</script>");
            }
        }

        /// <summary>
        /// The widget's settings. By default those of <see cref="SerializeSettings"/>.
        /// </summary>
        public virtual IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The widget's events and templates; the widgets add their own settings to them.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = SerializeEvents();

            foreach (var template in SerializeTemplates())
            {
                settings[template.Key] = template.Value;
            }

            return settings;
        }

        protected virtual Dictionary<string, object> SerializeEvents()
        {
            return new Dictionary<string, object>();
        }

        protected virtual Dictionary<string, object> SerializeTemplates()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Replaces the tag with the widget's element.
        /// </summary>
        protected abstract void WriteHtml(TagHelperOutput output);

        protected abstract string GetInitializationScript();

        /// <summary>
        /// Sets <see cref="Id"/>: the tag's id attribute when it has one, else the name made a valid id.
        /// </summary>
        protected void GenerateId(TagHelperOutput output)
        {
            if (output.Attributes.TryGetAttribute("id", out var id) && id.Value != null)
            {
                Id = id.Value.ToString();
            }
            else if (Name.HasValue())
            {
                Id = TagBuilder.CreateSanitizedId(Name, "_");
            }
        }

        protected ClientHandlerDescriptor CreateHandler(string handler)
        {
            return new ClientHandlerDescriptor { HandlerName = handler };
        }

        /// <summary>
        /// The licensing script, once per request, as the HTML helpers write it.
        /// </summary>
        private string LicensingScript()
        {
            if (ViewContext.IsHtmlHelperLicensingScriptRendered())
            {
                return string.Empty;
            }

            ViewContext.TrackHtmlHelperLicensingScript();

            return new LicensingScriptInitializer().Initialize(Licensing.ScriptKeys);
        }
    }
}
