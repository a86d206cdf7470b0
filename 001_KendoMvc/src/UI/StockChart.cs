/*
 * Adds a navigator and a date field to the chart component and serializes them on top of the base
 * chart options. The navigator is created in the constructor, so it is never null after
 * construction.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class StockChart<T> : Chart<T> where T : class
    {
        public StockChart(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, urlGenerator)
        {
            // The navigator receives this chart along with the view context and URL generator, and
            // the private setter keeps the instance fixed.
            Navigator = new ChartNavigator<T>(this, viewContext, urlGenerator);
        }

        public ChartNavigator<T> Navigator
        {
            get;
            private set;
        }

        public string DateField
        {
            get;
            set;
        }

        protected override string WidgetName
        {
            get
            {
                // This name tells the base chart which client widget to initialize in place of the
                // plain chart.
                return "StockChart";
            }
        }

        public override IDictionary<string, object> Serialize()
        {
            // The base chart options are collected first, and the navigator and dateField entries
            // are then added to the same dictionary.
            var result = base.Serialize();

            SerializeData("navigator", Navigator.CreateSerializer().Serialize(), result);

            // dateField is added only when it has a value.
            if (!string.IsNullOrEmpty(this.DateField))
            {
                result.Add("dateField", this.DateField);
            }

            return result;
        }
    }
}
