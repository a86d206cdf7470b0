/*
 * Configures a chart widget for model type T through a fluent builder whose methods write into the
 * wrapped Chart component and return the builder. Scalar options are assigned directly. Nested
 * sections go to a sub-builder or factory over the component's own settings object or list, inside
 * the caller's configurator. The axis methods differ: each call creates a new axis, appends it to
 * the matching list and configures it, so axes accumulate in call order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures a <see cref="Chart{T}"/>.
    /// </summary>
    public class ChartBuilder<T> : WidgetBuilderBase<Chart<T>, ChartBuilder<T>> where T : class
    {
        public ChartBuilder(Chart<T> component)
            : base(component)
        {
        }

        public ChartBuilder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// Binds the chart to local data.
        /// </summary>
        public ChartBuilder<T> Data(IEnumerable<T> data)
        {
            // The sequence is stored as given and not enumerated here, so a lazy query runs only
            // when something later reads it.
            Component.Data = data;
            return this;
        }

        public ChartBuilder<T> Series(Action<ChartSeriesFactory<T>> configurator)
        {
            // The factory receives the component's own Series collection to add to.
            configurator(new ChartSeriesFactory<T>(Component.Series));
            return this;
        }

        /// <summary>
        /// Adds a category axis; call it again for each further axis.
        /// </summary>
        public ChartBuilder<T> CategoryAxis(Action<ChartCategoryAxisBuilder<T>> configurator)
        {
            // The axis is appended before the configurator runs, so it stays in the list even if
            // the configurator throws. Two calls, e.g. for a primary and a secondary axis, give
            // two entries in that order.
            var axis = new ChartCategoryAxis<T> { Chart = Component };
            Component.CategoryAxis.Add(axis);
            configurator(new ChartCategoryAxisBuilder<T>(axis));
            return this;
        }

        /// <summary>
        /// Adds a value axis; call it again for each further axis.
        /// </summary>
        public ChartBuilder<T> ValueAxis(Action<ChartValueAxisBuilder<T>> configurator)
        {
            var axis = new ChartValueAxis<T>();
            Component.ValueAxis.Add(axis);
            configurator(new ChartValueAxisBuilder<T>(axis));
            return this;
        }

        /// <summary>
        /// Adds an x axis; call it again for each further axis.
        /// </summary>
        public ChartBuilder<T> XAxis(Action<ChartXAxisBuilder<T>> configurator)
        {
            var axis = new ChartXAxis<T> { Chart = Component };
            Component.XAxis.Add(axis);
            configurator(new ChartXAxisBuilder<T>(axis));
            return this;
        }

        /// <summary>
        /// Adds a y axis; call it again for each further axis.
        /// </summary>
        public ChartBuilder<T> YAxis(Action<ChartYAxisBuilder<T>> configurator)
        {
            var axis = new ChartYAxis<T> { Chart = Component };
            Component.YAxis.Add(axis);
            configurator(new ChartYAxisBuilder<T>(axis));
            return this;
        }

        public ChartBuilder<T> Panes(Action<ChartPanesFactory> configurator)
        {
            // The pane factory is given the whole component, not a single settings object or list.
            configurator(new ChartPanesFactory(Component));
            return this;
        }

        /// <summary>
        /// The defaults every pane of the chart starts from.
        /// </summary>
        public ChartBuilder<T> PaneDefaults(Action<ChartPaneDefaultsBuilder> configurator)
        {
            configurator(new ChartPaneDefaultsBuilder(Component.PaneDefaults));
            return this;
        }

        /// <summary>Default options of all the chart's axes.</summary>
        public ChartBuilder<T> AxisDefaults(Action<ChartAxisDefaultsSettingsBuilder<T>> configurator)
        {
            // This must be set before the settings builder is made, because that builder copies
            // AxisDefaults.Chart into each section (line, labels, title and so on) as it
            // configures them. Without it, the sections would receive whatever Chart held before.
            Component.AxisDefaults.Chart = Component;
            configurator(new ChartAxisDefaultsSettingsBuilder<T>(Component.AxisDefaults));
            return this;
        }

        public ChartBuilder<T> Legend(Action<ChartLegendSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendSettingsBuilder<T>(Component.Legend));
            return this;
        }

        public ChartBuilder<T> ChartArea(Action<ChartAreaBuilder> configurator)
        {
            configurator(new ChartAreaBuilder(Component.ChartArea));
            return this;
        }

        public ChartBuilder<T> Title(string text)
        {
            // This sets only the text of the same Title settings that the overload below
            // configures, so mixing the two keeps both, and the last text written wins.
            Component.Title.Text = text;
            return this;
        }

        public ChartBuilder<T> Title(Action<ChartTitleBuilder> configurator)
        {
            configurator(new ChartTitleBuilder(Component.Title));
            return this;
        }

        public ChartBuilder<T> Tooltip(Action<ChartTooltipBuilder> configurator)
        {
            configurator(new ChartTooltipBuilder(Component.Tooltip));
            return this;
        }

        public ChartBuilder<T> NoData(Action<ChartNoDataSettingsBuilder> configurator)
        {
            configurator(new ChartNoDataSettingsBuilder(Component.NoData));
            return this;
        }

        public ChartBuilder<T> Messages(Action<ChartMessagesSettingsBuilder> configurator)
        {
            configurator(new ChartMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public ChartBuilder<T> Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public ChartBuilder<T> Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }

        public ChartBuilder<T> Events(Action<ChartEventBuilder> configurator)
        {
            // The event builder records handler names into the component's Events dictionary.
            configurator(new ChartEventBuilder(Component.Events));
            return this;
        }
    }
}
