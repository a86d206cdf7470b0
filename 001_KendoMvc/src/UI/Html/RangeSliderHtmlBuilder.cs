/*
 * Renders a RangeSlider as a div holding two range inputs, one for the selection start and one for
 * the selection end. Build first fills in missing selection bounds and the large step on the
 * component itself. It then builds a shared attribute set and copies it for each input.
 */
namespace Kendo.Mvc.UI.Html
{
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class RangeSliderHtmlBuilder<T> : IRangeSliderHtmlBuilder where T : struct, IComparable
    {
        public RangeSliderHtmlBuilder(RangeSlider<T> component)
        {
            Component = component;
        }

        public RangeSlider<T> Component
        {
            get;
            private set;
        }

        public IHtmlNode Build()
        {
            // Missing selection bounds default to the whole range, from Min to Max; these writes
            // persist on the component.
            if (!Component.SelectionStart.HasValue)
            {
                Component.SelectionStart = Component.Min;
            }

            if (!Component.SelectionEnd.HasValue)
            {
                Component.SelectionEnd = Component.Max;
            }

            if (!Component.LargeStep.HasValue)
            {
                // The default large step is 5 converted to T, raised to SmallStep when that is
                // larger: a SmallStep of 10 gives a large step of 10, while a SmallStep of 1 keeps
                // 5.
                Component.LargeStep = (T)Convert.ChangeType(5, typeof(T));
                if (Component.LargeStep.Value.CompareTo(Component.SmallStep) < 0)
                {
                    Component.LargeStep = Component.SmallStep;
                }
            }

            var element = new HtmlElement("div")
                    .Attributes(new { Component.Id })
                    .Attributes(Component.GetUnobtrusiveValidationAttributes())
                    .Attributes(Component.HtmlAttributes);

            var inputAttr = new Dictionary<string, object>();
            FluentDictionary.For(inputAttr)
                .Add("type", "range")
                .Add("step", Component.SmallStep, () => Component.SmallStep.HasValue)
                .Add("min", Component.Min, () => Component.Min.HasValue)
                .Add("max", Component.Max, () => Component.Max.HasValue);

            // Each input gets its own copy of the shared type, step, min and max attributes, so
            // adding a name and value to one does not affect the other.
            var start = new Dictionary<string, object>(inputAttr);
            // Names are indexed, so a Name of "range" gives "range[0]" and "range[1]". The indexed
            // name and the matching selection bound are passed to GetValue.
            FluentDictionary.For(start)
                .Add("name ", "{0}[0]".FormatWith(Component.Name))
                .Add("value", Component.GetValue("{0}[0]".FormatWith(Component.Name), Component.SelectionStart), () => Component.SelectionStart.HasValue);

            var end = new Dictionary<string, object>(inputAttr);
            FluentDictionary.For(end)
                .Add("name ", "{0}[1]".FormatWith(Component.Name))
                .Add("value", Component.GetValue("{0}[1]".FormatWith(Component.Name), Component.SelectionEnd), () => Component.SelectionEnd.HasValue);

            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(start)
                .AppendTo(element);

            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(end)
                .AppendTo(element);

            return element;
        }
    }
}
