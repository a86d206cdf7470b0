namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.Encodings.Web;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Base of the widgets that the HTML helpers render: an element written by the widget's
    /// WriteHtml, followed by its initialization script. A deferred widget writes only the
    /// element; its script goes to the request's deferred scripts (or, with
    /// IKendoOptions.DeferToScriptFiles, to the script file that WidgetFactory.DeferredScriptFile
    /// links).
    /// </summary>
    public abstract class WidgetBase : IWidget, IHtmlAttributesContainer, IHtmlContent
    {
        /// <summary>
        /// The request item that lists the widgets whose styles are deferred.
        /// </summary>
        public const string StylesKey = "$KendoStylesKey$";

        /// <summary>
        /// The request item that lists the widgets whose scripts go to the deferred script file.
        /// WidgetFactory reads it under the same literal.
        /// </summary>
        internal const string WidgetsKey = "$KendoWidgetsKey$";

        protected WidgetBase(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData = null)
        {
            ViewContext = viewContext;
            Initializer = initializer;
            ViewData = viewData ?? viewContext?.ViewData;
            HtmlAttributes = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Events = new Dictionary<string, object>();
            HasClientComponent = true;
        }

        public ViewContext ViewContext { get; private set; }

        public ViewDataDictionary ViewData { get; private set; }

        public IJavaScriptInitializer Initializer { get; private set; }

        public string Name { get; set; }

        /// <summary>
        /// The element id: the Name with the characters that are not valid in an id replaced.
        /// </summary>
        public virtual string Id
        {
            get { return string.IsNullOrEmpty(Name) ? Name : TagBuilder.CreateSanitizedId(Name, "_"); }
        }

        /// <summary>
        /// The jQuery selector of the element. Inside a client template the hash is escaped.
        /// </summary>
        public string Selector
        {
            get { return (IsInClientTemplate ? "\\#" : "#") + Id; }
        }

        public IDictionary<string, object> HtmlAttributes { get; private set; }

        public IDictionary<string, object> Events { get; private set; }

        public ModelMetadata ModelMetadata { get; set; }

        public bool IsInClientTemplate { get; set; }

        public bool HasDeferredInitialization { get; set; }

        /// <summary>
        /// False for widgets that are only markup and have no initialization script.
        /// </summary>
        public bool HasClientComponent { get; set; }

        public virtual IDictionary<string, object> Serialize()
        {
            return new Dictionary<string, object>(Events);
        }

        public virtual void WriteInitializationScript(TextWriter writer)
        {
        }

        public virtual void WriteDeferredStyles(TextWriter writer)
        {
        }

        /// <summary>
        /// Adds the initialization script to the request's deferred scripts under the widget's
        /// Name, preceded by the licensing script when the request has not rendered it yet.
        /// </summary>
        public void WriteDeferredScriptInitialization()
        {
            var script = new StringWriter();

            WriteLicensingScript(script);
            WriteInitializationScript(script);

            ViewContext.AppendScriptToContext(script.ToString(), Name);
        }

        /// <summary>
        /// Writes the element, then either the script block or, when deferred, registers the
        /// script and styles with the request.
        /// </summary>
        protected virtual void WriteHtml(TextWriter writer)
        {
            if (HasDeferredInitialization)
            {
                var styles = new StringWriter();
                WriteDeferredStyles(styles);

                if (styles.GetStringBuilder().Length > 0)
                {
                    ViewContext.AppendStyleToContext(styles.ToString(), Name);
                }

                if (HasClientComponent)
                {
                    var options = ViewContext.HttpContext.RequestServices?.GetService<IKendoOptions>();

                    if (options != null && options.DeferToScriptFiles)
                    {
                        AddToRequestList(WidgetsKey);
                    }
                    else
                    {
                        WriteDeferredScriptInitialization();
                    }
                }
            }
            else if (HasClientComponent)
            {
                writer.Write("<script>");
                WriteLicensingScript(writer);
                WriteInitializationScript(writer);
                writer.Write("</script>");
            }
        }

        public void WriteTo(TextWriter writer, HtmlEncoder encoder)
        {
            WriteHtml(writer);
        }

        public string ToHtmlString()
        {
            using (var writer = new StringWriter())
            {
                WriteHtml(writer);
                return writer.ToString();
            }
        }

        private void WriteLicensingScript(TextWriter writer)
        {
            if (!ViewContext.IsHtmlHelperLicensingScriptRendered())
            {
                writer.Write(new LicensingScriptInitializer().Initialize(Licensing.ScriptKeys));
                ViewContext.TrackHtmlHelperLicensingScript();
            }
        }

        private void AddToRequestList(string key)
        {
            var items = ViewContext.HttpContext.Items;

            if (!items.ContainsKey(key))
            {
                items[key] = new List<WidgetBase>();
            }

            ((List<WidgetBase>)items[key]).Add(this);
        }
    }
}
