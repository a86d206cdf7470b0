/*
 * Base of the grid's row commands. It holds a command's name, text, icon, type, attributes and
 * template and writes them for the client in Serialize, while subclasses build the server-rendered
 * buttons through CreateDisplayButtons. Subclasses use CreateButton to get a button of the chosen
 * type with the command's text, class, icon and attributes applied, and they override Serialize to
 * add keys to the base dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// Base of the grid's commands: name, text, icon, attributes and template, written for the
    /// client by Serialize.
    /// </summary>
    public abstract class GridActionCommandBase : IGridActionCommand
    {
        /// <summary>
        /// Attributes start empty rather than null, and buttons show both icon and text until
        /// ButtonType is changed.
        /// </summary>
        protected GridActionCommandBase()
        {
            HtmlAttributes = new Dictionary<string, object>();
            ButtonType = GridButtonType.ImageAndText;
        }

        public virtual string Name { get; set; }

        public string Text { get; set; }

        public string IconClass { get; set; }

        public string Type { get; set; }

        public GridButtonType ButtonType { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public abstract IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings);

        /// <summary>
        /// Each key is written only when it has a value.
        /// </summary>
        public virtual IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder)
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (IconClass.HasValue())
            {
                result["iconClass"] = IconClass;
            }

            if (HtmlAttributes.Count > 0)
            {
                result["attr"] = HtmlAttributes;
            }

            // A handler wins over an element id, and an id wins over a markup string; only the
            // first one set is written. For example, TemplateId "cmd" gives
            // kendo.template(jQuery('#cmd').html()).
            if (TemplateHandler.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (TemplateId.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", TemplateId) };
            }
            else if (Template.HasValue())
            {
                result["template"] = Template;
            }

            return result;
        }

        /// <summary>
        /// The factory picks the button builder that matches ButtonType and the given settings; the
        /// command's values are then set on it.
        /// </summary>
        protected T CreateButton<T>(string text, string cssClass, GridButtonSettings settings) where T : GridButtonBuilderBase, new()
        {
            var button = new GridButtonFactory().CreateButton<T>(ButtonType, settings);

            button.Text = text;
            // The class is appended after a space, so an empty cssClass leaves only a trailing
            // space.
            button.CssClass += " " + cssClass;
            button.IconClass = IconClass;
            button.HtmlAttributes = HtmlAttributes;

            return button;
        }
    }
}
