/*
 * Renders a slider over a value type T. Serialize copies the registered event handlers into a new
 * dictionary and adds each option only when it was set. Those options are the value, bounds and
 * steps, orientation (through its Serialize extension), tick placement, the button and enabled
 * flags, three button and handle titles, and the tooltip group. WriteInitializationScript hands
 * that dictionary to the initializer under the name "Slider". WriteHtml leaves the markup to
 * SliderHtmlBuilder.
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
    /// A slider over a range of values; the element is a range input holding the value.
    /// </summary>
    public class Slider<T> : WidgetBase, IInputComponent<T>, IFormEditor where T : struct, IComparable
    {
        public Slider(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // The tooltip group is created with the slider and has a private setter, so Serialize
            // can use it without a null check.
            Tooltip = new SliderTooltipSettings();
        }

        public T? Value { get; set; }

        public T? Min { get; set; }

        public T? Max { get; set; }

        public T? SmallStep { get; set; }

        public T? LargeStep { get; set; }

        public SliderOrientation? Orientation { get; set; }

        public string TickPlacement { get; set; }

        public bool? ShowButtons { get; set; }

        public bool? Enabled { get; set; }

        public string DecreaseButtonTitle { get; set; }

        public string IncreaseButtonTitle { get; set; }

        public string DragHandleTitle { get; set; }

        public SliderTooltipSettings Tooltip { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events keeps the handler dictionary unchanged by the option writes below. An
            // option key equal to an event name would replace that handler in this result.
            var json = new Dictionary<string, object>(Events);

            // Values are written as given: nothing here checks that Min is below Max, that Value
            // lies between them or that a step is positive. A value of 0 counts as set.
            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Min.HasValue)
            {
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

            if (ShowButtons.HasValue)
            {
                json["showButtons"] = ShowButtons;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (DecreaseButtonTitle.HasValue())
            {
                json["decreaseButtonTitle"] = DecreaseButtonTitle;
            }

            if (IncreaseButtonTitle.HasValue())
            {
                json["increaseButtonTitle"] = IncreaseButtonTitle;
            }

            if (DragHandleTitle.HasValue())
            {
                json["dragHandleTitle"] = DragHandleTitle;
            }

            // The tooltip adds its own entry under "tooltip"; SerializeTo decides how and when.
            Tooltip.SerializeTo("tooltip", json);

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Slider", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new Kendo.Mvc.UI.Html.SliderHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
