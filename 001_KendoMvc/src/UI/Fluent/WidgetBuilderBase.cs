namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Base of the widget builders. Each setter changes the widget and returns the builder for
    /// chaining. The builder is HTML content that a view renders at once where it is written (as a
    /// content container), so a deferred widget has handed on its script before DeferredScripts().
    /// </summary>
    public abstract class WidgetBuilderBase<TWidget, TBuilder> : IHtmlContentContainer
        where TWidget : WidgetBase
        where TBuilder : WidgetBuilderBase<TWidget, TBuilder>
    {
        protected WidgetBuilderBase(TWidget component)
        {
            Component = component;
        }

        /// <summary>
        /// The widget this builder configures.
        /// </summary>
        public TWidget Component { get; private set; }

        /// <summary>
        /// Sets the name of the widget, which is also the id of its element.
        /// </summary>
        public virtual TBuilder Name(string componentName)
        {
            Component.Name = componentName;

            return this as TBuilder;
        }

        /// <summary>
        /// Adds the properties of the object as HTML attributes of the widget's element; an
        /// attribute that is already set is replaced.
        /// </summary>
        public virtual TBuilder HtmlAttributes(object attributes)
        {
            return HtmlAttributes(new RouteValueDictionary(attributes));
        }

        public virtual TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            foreach (var attribute in attributes)
            {
                Component.HtmlAttributes[attribute.Key] = attribute.Value;
            }

            return this as TBuilder;
        }

        /// <summary>
        /// Defers the initialization script: it is rendered by DeferredScripts() or
        /// DeferredScriptFile() instead of after the element.
        /// </summary>
        public virtual TBuilder Deferred(bool deferred = true)
        {
            Component.HasDeferredInitialization = deferred;

            return this as TBuilder;
        }

        /// <summary>
        /// Renders the widget for use inside a client template: the hash of its selector is
        /// escaped and the closing script tag cannot end the template's script element.
        /// </summary>
        public virtual IHtmlContent ToClientTemplate()
        {
            Component.IsInClientTemplate = true;

            return new HtmlString(Component.ToHtmlString().Replace("</script>", "<\\/script>"));
        }

        public string ToHtmlString()
        {
            return Component.ToHtmlString();
        }

        public void WriteTo(TextWriter writer, HtmlEncoder encoder)
        {
            Component.WriteTo(writer, encoder);
        }

        public void CopyTo(IHtmlContentBuilder builder)
        {
            builder.AppendHtml(ToHtmlString());
        }

        public void MoveTo(IHtmlContentBuilder builder)
        {
            CopyTo(builder);
        }
    }
}
