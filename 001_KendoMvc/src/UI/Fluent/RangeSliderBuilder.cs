/*
 * Configures a range slider over a comparable value type. Limits, steps, selection ends,
 * orientation and titles go straight onto the wrapped component, while tooltip and events go
 * through nested builders. Every setter returns the builder, and the last call for a property
 * wins, including when Values is mixed with SelectionStart or SelectionEnd.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the RangeSlider widget.
    /// </summary>
    public class RangeSliderBuilder<T> : WidgetBuilderBase<RangeSlider<T>, RangeSliderBuilder<T>> where T : struct, IComparable
    {
        public RangeSliderBuilder(RangeSlider<T> component) : base(component)
        {
        }

        public RangeSliderBuilder<T> SelectionStart(T value)
        {
            // SelectionStart and SelectionEnd are stored as given, with no check here against each
            // other or against Min and Max.
            Component.SelectionStart = value;
            return this;
        }

        public RangeSliderBuilder<T> SelectionEnd(T value)
        {
            Component.SelectionEnd = value;
            return this;
        }

        public RangeSliderBuilder<T> Min(T value)
        {
            // Min, Max and the steps are also stored without checks, so calling Max before Min
            // gives the same result as the reverse order.
            Component.Min = value;
            return this;
        }

        public RangeSliderBuilder<T> Max(T value)
        {
            Component.Max = value;
            return this;
        }

        public RangeSliderBuilder<T> SmallStep(T value)
        {
            Component.SmallStep = value;
            return this;
        }

        public RangeSliderBuilder<T> LargeStep(T value)
        {
            Component.LargeStep = value;
            return this;
        }

        public RangeSliderBuilder<T> Orientation(SliderOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public RangeSliderBuilder<T> TickPlacement(string value)
        {
            Component.TickPlacement = value;
            return this;
        }

        public RangeSliderBuilder<T> Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public RangeSliderBuilder<T> LeftDragHandleTitle(string value)
        {
            Component.LeftDragHandleTitle = value;
            return this;
        }

        public RangeSliderBuilder<T> RightDragHandleTitle(string value)
        {
            Component.RightDragHandleTitle = value;
            return this;
        }

        public RangeSliderBuilder<T> Tooltip(Action<SliderTooltipBuilder> configurator)
        {
            // The tooltip builder wraps the component's own Tooltip settings, so repeated calls
            // edit one object.
            configurator(new SliderTooltipBuilder(Component.Tooltip));
            return this;
        }

        public RangeSliderBuilder<T> Events(Action<RangeSliderEventBuilder> configurator)
        {
            // Events are configured the same way, on the component's single Events object.
            configurator(new RangeSliderEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// Nullable arguments let a caller clear one or both ends. For example, Values(2, null)
        /// sets the start to 2 and the end to null, overwriting anything an earlier SelectionEnd
        /// call stored.
        /// </summary>
        public RangeSliderBuilder<T> Values(T? selectionStart, T? selectionEnd)
        {
            Component.SelectionStart = selectionStart;
            Component.SelectionEnd = selectionEnd;
            return this;
        }
    }
}
