/*
 * Builds the HTML tree for a GridLayout: a root div with the k-grid-layout and alignment classes,
 * and one child div per item filled from that item's template. For the root and for each item, the
 * computed inline style is either appended to the style attribute or, when initialization is
 * deferred, replaced by a generated data-style attribute. In that case a matching CSS rule is
 * appended to the component's DeferredStyleString.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class GridLayoutHtmlBuilder : HtmlBuilderBase
    {
        private readonly GridLayout component;

        public GridLayoutHtmlBuilder(GridLayout component)
        {
            this.component = component;
        }

        public IHtmlNode CreateGridLayout()
        {

            if (component.HasDeferredInitialization)
            {
                // The generated pair becomes an attribute, and its value also serves as the rule's
                // selector, tying the rule to this element.
                var addStyle = LayoutExtensions.GenerateDataStyleUid();
                component.HtmlAttributes[addStyle.Key] = addStyle.Value;
                AppendStyle(addStyle.Value, component.InLineStyle);
            }
            else
            {

                component.HtmlAttributes.AppendInValue("style", " ", component.InLineStyle);
            }

            return new HtmlElement("div")
                .Attributes(new { id = component.Id })
                .Attributes(component.HtmlAttributes)
                .PrependClass(component.HorizontalAlign.GetGridLayoutHorizontalAlignClass())
                .PrependClass(LayoutExtensions.GetVerticalAlignClass(true, component.VerticalAlign))
                .PrependClass("k-grid-layout");
        }

        public IHtmlNode CreateContainer(GridLayoutItem item)
        {
            if (component.HasDeferredInitialization)
            {
                var addStyle = LayoutExtensions.GenerateDataStyleUid();
                item.HtmlAttributes[addStyle.Key] = addStyle.Value;
                AppendStyle(addStyle.Value, item.InLineStyle);
            }
            else
            {
                item.HtmlAttributes.AppendInValue("style", " ", item.InLineStyle);
            }
            
            var container = new HtmlElement("div").Attributes(item.HtmlAttributes);
            item.Template.Apply(container);
           
            return container;
        }

        private void AppendStyle(string uid, string style)
        {
            // Doubled braces emit literal braces: uid "abc" and style "width: 50%" yield
            // [data-style="abc"] {width: 50%} plus a trailing space, so successive rules
            // concatenate.
            var dataStyle = $"[data-style=\"{uid}\"] {{{style}}} ";
            component.DeferredStyleString += dataStyle;
        }

        protected override IHtmlNode BuildCore()
        {
            // The root is built first, so its deferred rule comes before the items' rules in
            // DeferredStyleString.
            var root = CreateGridLayout();

            foreach (var item in component.Items)
            {
                CreateContainer(item).AppendTo(root);
            }

            return root;
        }
    }
}
