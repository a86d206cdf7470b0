/*
 * Describes a two-handle slider over a value type T that supports comparison. Serialize copies
 * Events into a new dictionary and adds each bound, step and display option only when it is set.
 * It writes the selection only as a complete pair and lets the tooltip settings add their own key.
 * WriteInitializationScript sends the result to the initializer as "RangeSlider", and WriteHtml
 * delegates the markup to RangeSliderHtmlBuilder for the same T.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A slider with two handles selecting the start and end of a range; rendered as two range inputs.
    /// </summary>
    public class RangeSlider<T> : WidgetBase, IFormEditor where T : struct, IComparable
    {
        /// <summary>
        /// Tooltip is created here because Serialize calls SerializeTo on it without a null check;
        /// its private setter keeps it from being replaced.
        /// </summary>
        public RangeSlider(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            Tooltip = new SliderTooltipSettings();
        }

        public T? SelectionStart { get; set; }

        public T? SelectionEnd { get; set; }

        public T? Min { get; set; }

        public T? Max { get; set; }

        public T? SmallStep { get; set; }

        public T? LargeStep { get; set; }

        public SliderOrientation? Orientation { get; set; }

        public string TickPlacement { get; set; }

        public bool? Enabled { get; set; }

        public string LeftDragHandleTitle { get; set; }

        public string RightDragHandleTitle { get; set; }

        public SliderTooltipSettings Tooltip { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Min.HasValue)
            {
                // Boxing a T? that has a value stores the plain T, and HasValue tests presence
                // only, so a Min of 0 is written as 0 rather than omitted.
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (SmallStep.HasValue)
            {
                json["smallStep"] = SmallStep;
            }

            if (LargeStep.HasValue)
            {
                json["largeStep"] = LargeStep;
            }

            if (Orientation.HasValue)
            {
                json["orientation"] = Orientation.Value.Serialize();
            }

            if (TickPlacement.HasValue())
            {
                json["tickPlacement"] = TickPlacement;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (LeftDragHandleTitle.HasValue())
            {
                json["leftDragHandleTitle"] = LeftDragHandleTitle;
            }

            if (RightDragHandleTitle.HasValue())
            {
                json["rightDragHandleTitle"] = RightDragHandleTitle;
            }

            // Both ends must be set: SelectionStart 2 with SelectionEnd unset writes neither key,
            // never a half range.
            if (SelectionStart.HasValue && SelectionEnd.HasValue)
            {
                json["selectionStart"] = SelectionStart;
                json["selectionEnd"] = SelectionEnd;
            }

            // SerializeTo receives the target dictionary and the key, so the tooltip settings
            // decide whether "tooltip" is added.
            Tooltip.SerializeTo("tooltip", json);

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "RangeSlider", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new Kendo.Mvc.UI.Html.RangeSliderHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
