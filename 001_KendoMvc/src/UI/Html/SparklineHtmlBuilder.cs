/*
 * Renders a Sparkline as an empty span carrying the component's HTML attributes plus the
 * k-sparkline class, returned by the BuildCore override.
 */
namespace Kendo.Mvc.UI.Html
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class SparklineHtmlBuilder<T> : HtmlBuilderBase where T: class
    {        
        private readonly Sparkline<T> sparkline;

        public SparklineHtmlBuilder(Sparkline<T> component)
            : base()
        {
            sparkline = component;
        }

        public IHtmlNode CreateSparkline()
        {
            // No id or name is written here, only the HTML attributes and the class.
            var builder = new HtmlElement("span")
                .Attributes(sparkline.HtmlAttributes)
                .PrependClass("k-sparkline");

            return builder;
        }

        protected override IHtmlNode BuildCore()
        {
            return CreateSparkline();
        }
    }
}
