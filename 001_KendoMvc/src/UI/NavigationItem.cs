namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// The base of the items of the navigation components (menu, tab strip ...): text, link
    /// target, state and content.
    /// </summary>
    public abstract class NavigationItem<T> : IHtmlAttributesContainer, IContentContainer where T : NavigationItem<T>
    {
        protected NavigationItem()
        {
            Encoded = true;
            Enabled = true;
            Visible = true;
            HtmlAttributes = new RouteValueDictionary();
            LinkHtmlAttributes = new RouteValueDictionary();
            ImageHtmlAttributes = new RouteValueDictionary();
            ContentHtmlAttributes = new RouteValueDictionary();
            RouteValues = new RouteValueDictionary();
            Template = new HtmlTemplate();
        }

        /// <summary>
        /// The item whose child collection holds this item; null for a top-level item.
        /// </summary>
        public T Parent { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Whether the text is HTML-encoded when rendered (true by default).
        /// </summary>
        public bool Encoded { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; private set; }

        public IDictionary<string, object> LinkHtmlAttributes { get; private set; }

        public string ImageUrl { get; set; }

        public IDictionary<string, object> ImageHtmlAttributes { get; private set; }

        public string SpriteCssClasses { get; set; }

        public bool Enabled { get; set; }

        public bool Selected { get; set; }

        public bool Visible { get; set; }

        public string Url { get; set; }

        public string ActionName { get; set; }

        public string ControllerName { get; set; }

        public string RouteName { get; set; }

        public RouteValueDictionary RouteValues { get; private set; }

        /// <summary>
        /// The server-side content of the item.
        /// </summary>
        public HtmlTemplate Template { get; private set; }

        public IDictionary<string, object> ContentHtmlAttributes { get; private set; }

        /// <summary>
        /// The action that writes the content (the template's content action).
        /// </summary>
        public Action Content
        {
            get { return Template.Content; }
            set { Template.Content = value; }
        }
    }
}
