/*
 * Turns one grid button's settings into an element. Create makes the element named by
 * ButtonTagName and lets ApplyButtonAttributes write the href, the icon span and the text span. It
 * then adds the attributes and CSS classes, and finally runs each decorator in list order. The
 * constructor starts with an empty attribute map, no decorators and the class k-button, which
 * GridButtonFactory overwrites.
 */
namespace Kendo.Mvc.UI.Html
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Base of the grid's button builders: holds the text, classes, icon and attributes of one
    /// button and writes them onto the element named by ButtonTagName.
    /// </summary>
    public abstract class GridButtonBuilderBase : IGridButtonBuilder
    {
        protected GridButtonBuilderBase()
        {
            HtmlAttributes = new Dictionary<string, object>();
            Decorators = new List<IGridButtonBuilderDecorator>();
            CssClass = "k-button";
        }

        public string Text { get; set; }

        public string CssClass { get; set; }

        public string IconClass { get; set; }

        public string IconName { get; set; }

        public GridButtonType Type { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Called with the data item to produce the href; when it is null, no href is written.
        /// </summary>
        public Func<object, string> Url { get; set; }

        public IList<IGridButtonBuilderDecorator> Decorators { get; private set; }

        protected abstract string ButtonTagName { get; }

        public virtual IHtmlNode Create(object dataItem)
        {
            var button = new HtmlElement(ButtonTagName);

            ApplyButtonAttributes(button, dataItem);

            // Attributes and classes are added after the child spans, and decorators run last, so
            // each decorator sees the finished element.
            button.Attributes(HtmlAttributes).AddClass(CssClass);

            foreach (var decorator in Decorators)
            {
                decorator.Apply(button);
            }

            return button;
        }

        /// <summary>
        /// Writes the link of a link button, then the icon and the text the button type shows.
        /// </summary>
        protected virtual void ApplyButtonAttributes(IHtmlNode button, object dataItem)
        {
            if (Url != null)
            {
                button.Attribute("href", Url(dataItem));
            }

            // Text buttons show no icon and image buttons show no text, while other types show
            // both when they are set.
            if (Type != GridButtonType.Text && (IconName.HasValue() || IconClass.HasValue()))
            {
                var icon = new HtmlElement("span").AddClass("k-icon");

                if (IconName.HasValue())
                {
                    // IconName is lowercased into the class, so "Pencil" becomes k-i-pencil.
                    icon.AddClass("k-i-" + IconName.ToLowerInvariant());
                }

                if (IconClass.HasValue())
                {
                    icon.AddClass(IconClass);
                }

                icon.AppendTo(button);
            }

            if (Type != GridButtonType.Image && Text.HasValue())
            {
                new HtmlElement("span").AddClass("k-button-text").Text(Text).AppendTo(button);
            }
        }
    }
}
