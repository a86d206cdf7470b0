namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.UI.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The Sparkline widget: a small chart without axes, drawn inline in a span.
    /// </summary>
    public class Sparkline<T> : Chart<T> where T : class
    {
        public Sparkline(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, urlGenerator)
        {
        }

        /// <summary>
        /// The series type of the sparkline, e.g. "line", "bar", "column", "area" or "pie".
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The plain values the sparkline draws when it is not bound to model data.
        /// </summary>
        public IEnumerable Values { get; set; }

        public double? PointWidth { get; set; }

        protected override string WidgetName
        {
            get
            {
                return "Sparkline";
            }
        }

        protected override IHtmlNode CreateElement()
        {
            return new SparklineHtmlBuilder<T>(this).Build();
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (Values != null)
            {
                result["data"] = Values;
            }

            if (PointWidth.HasValue)
            {
                result["pointWidth"] = PointWidth;
            }

            return result;
        }
    }
}
