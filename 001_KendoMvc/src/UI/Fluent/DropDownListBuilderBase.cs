/*
 * Adds template and value options to the shared list-widget builder for drop-down style widgets.
 * Each method sets a property on Component and returns the builder cast to TDropDownBuilder, so
 * chaining keeps the concrete builder type.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.UI;

    public class DropDownListBuilderBase<TDropDown, TDropDownBuilder> : ListBuilderBase<TDropDown, TDropDownBuilder>, IHideObjectMembers
        where TDropDown : DropDownListBase
        where TDropDownBuilder : WidgetBuilderBase<TDropDown, TDropDownBuilder> {

        public DropDownListBuilderBase(TDropDown component) : base(component)
        {
        }

        public virtual TDropDownBuilder Template(string template)
        {
            Component.Template = template;
            // The as-cast yields a usable builder only when the concrete class is itself
            // TDropDownBuilder; otherwise it returns null.
            return this as TDropDownBuilder;
        }

        public virtual TDropDownBuilder TemplateId(string templateId)
        {
            Component.TemplateId = templateId;
            return this as TDropDownBuilder;
        }

        public virtual TDropDownBuilder TemplateView(Microsoft.AspNetCore.Html.IHtmlContent templateView)
        {
            // The rendered view and Template(string) share the Template property, so whichever is
            // called later wins.
            Component.Template = templateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public virtual TDropDownBuilder TemplateHandler(string template)
        {
            Component.TemplateHandler = template;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder Template<TModel>(TemplateBuilder<TModel> template)        
        {            
            // Writes TemplateHandler, not Template, so this competes with TemplateHandler(string).
            Component.TemplateHandler = template.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder Value(string value)
        {
            Component.Value = value;
            return this as TDropDownBuilder;
        }
    }
}
