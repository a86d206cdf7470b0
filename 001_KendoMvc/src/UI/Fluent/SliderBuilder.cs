/*
 * Configures a single-value slider over a comparable value type. Value, limits, steps, layout
 * flags and button titles are written straight onto the wrapped component, while tooltip and
 * events go through nested builders. Each method returns the builder so calls chain, and the last
 * call for a property wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Slider widget.
    /// </summary>
    public class SliderBuilder<T> : WidgetBuilderBase<Slider<T>, SliderBuilder<T>> where T : struct, IComparable
    {
        public SliderBuilder(Slider<T> component) : base(component)
        {
        }

        /// <summary>
        /// Together with the nullable overload below, this lets callers pass either a plain value
        /// or null. Value(5) picks this overload, while Value(null) picks the nullable one.
        /// </summary>
        public SliderBuilder<T> Value(T value)
        {
            Component.Value = value;
            return this;
        }

        public SliderBuilder<T> Min(T value)
        {
            // Min, Max and the steps are stored without checks against each other or against
            // Value.
            Component.Min = value;
            return this;
        }

        public SliderBuilder<T> Max(T value)
        {
            Component.Max = value;
            return this;
        }

        public SliderBuilder<T> SmallStep(T value)
        {
            Component.SmallStep = value;
            return this;
        }

        public SliderBuilder<T> LargeStep(T value)
        {
            Component.LargeStep = value;
            return this;
        }

        public SliderBuilder<T> Orientation(SliderOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public SliderBuilder<T> TickPlacement(string value)
        {
            Component.TickPlacement = value;
            return this;
        }

        public SliderBuilder<T> ShowButtons(bool value)
        {
            Component.ShowButtons = value;
            return this;
        }

        public SliderBuilder<T> Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public SliderBuilder<T> DecreaseButtonTitle(string value)
        {
            // The three titles are independent strings, and each is stored unchanged.
            Component.DecreaseButtonTitle = value;
            return this;
        }

        public SliderBuilder<T> IncreaseButtonTitle(string value)
        {
            Component.IncreaseButtonTitle = value;
            return this;
        }

        public SliderBuilder<T> DragHandleTitle(string value)
        {
            Component.DragHandleTitle = value;
            return this;
        }

        public SliderBuilder<T> Tooltip(Action<SliderTooltipBuilder> configurator)
        {
            // Wraps the component's own Tooltip object, so repeated calls edit it rather than
            // replace it.
            configurator(new SliderTooltipBuilder(Component.Tooltip));
            return this;
        }

        public SliderBuilder<T> Events(Action<SliderEventBuilder> configurator)
        {
            configurator(new SliderEventBuilder(Component.Events));
            return this;
        }

        /// <summary>
        /// Stores null when given null, replacing anything an earlier Value call stored.
        /// </summary>
        public SliderBuilder<T> Value(T? value)
        {
            Component.Value = value;
            return this;
        }
    }
}
