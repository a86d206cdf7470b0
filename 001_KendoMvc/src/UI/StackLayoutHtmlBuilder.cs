/*
 * Renders a StackLayout as one div carrying layout classes, then appends each container's template
 * output inside it, in list order. The component's inline style goes straight into the style
 * attribute, or, with deferred initialization, behind a generated data attribute plus a CSS rule
 * gathered on the component.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the HtmlHelper markup construction methods for a <see cref="StackLayout" />
    /// </summary>
    public class StackLayoutHtmlBuilder : HtmlBuilderBase
    {
        private readonly StackLayout component;

        public StackLayoutHtmlBuilder(StackLayout component)
        {
            this.component = component;
        }

        public IHtmlNode CreateStackLayout()
        {
            // The style and attributes are settled first because HtmlAttributes are copied onto
            // the element only afterward.
            if (component.HasDeferredInitialization)
            {
                var dataUidKeyValue = LayoutExtensions.GenerateDataStyleUid();

                component.HtmlAttributes[dataUidKeyValue.Key] = dataUidKeyValue.Value;

                AppendStyle(dataUidKeyValue.Value, component.InLineStyle);
            }
            else
            {
                component.HtmlAttributes.AppendInValue("style", " ", component.InLineStyle);
            }

            return new HtmlElement("div")
                .Attributes(new { id = component.Id })
                .Attributes(component.HtmlAttributes)
                .PrependClass(LayoutExtensions.GetOrientationClass(component.Orientation))
                .PrependClass(LayoutExtensions.GetHorizontalAlignClass(component.IsHorizontal, component.HorizontalAlign))
                .PrependClass(LayoutExtensions.GetVerticalAlignClass(component.IsHorizontal, component.VerticalAlign))
                .PrependClass("k-stack-layout");
        }

        public IHtmlNode CreateContainer(StackLayoutContainer container)
        {
            var fragment = new HtmlFragment();

            container.Template.Apply(fragment);

            return fragment;
        }

        private void AppendStyle(string uid, string style)
        {
            // Doubled braces are literal braces: uid "u1" with style "gap:1em" gives
            // [data-style="u1"] {gap:1em} and a trailing space.
            var styleString = $"[data-style=\"{uid}\"] {{{style}}} ";

            // Appended, not assigned, so rules from several writes add up.
            component.DeferredStyleString += styleString;
        }

        protected override IHtmlNode BuildCore()
        {
            var root = CreateStackLayout();

            foreach (var item in component.Items)
            {
                // Containers appear in the order Add was called on the factory.
                CreateContainer(item).AppendTo(root);
            }

            return root;
        }
    }
}
