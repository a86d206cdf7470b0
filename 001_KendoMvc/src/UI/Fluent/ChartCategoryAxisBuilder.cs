/*
 * Writes chart category axis options into the ChartCategoryAxis<T> it is given, and returns itself
 * from each method so that calls can be chained. Simple options are assigned straight to the axis.
 * Nested groups such as title, crosshair, range labels and selection are handed to a callback
 * through a child builder that wraps the axis's own sub-object, so the callback edits the axis in
 * place. Before building several of those children, it copies the axis's Chart reference onto the
 * sub-object, which lets the next level pass it further down.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;

    /// <summary>
    /// Configures a category axis of a chart.
    /// </summary>
    public class ChartCategoryAxisBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Every method writes into this object, which the caller keeps, so the caller's axis holds
        /// the result once the chain ends.
        /// </summary>
        private readonly ChartCategoryAxis<T> axis;

        public ChartCategoryAxisBuilder(ChartCategoryAxis<T> axis)
        {
            this.axis = axis;
        }

        public ChartCategoryAxisBuilder<T> Name(string value)
        {
            axis.Name = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Field(string value)
        {
            axis.Field = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Categories(IEnumerable value)
        {
            axis.Categories = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Type(string value)
        {
            axis.Type = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> BaseUnit(string value)
        {
            axis.BaseUnit = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> LabelsFormat(string value)
        {
            axis.LabelsFormat = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Reverse(bool value)
        {
            axis.Reverse = value;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Visible(bool value)
        {
            axis.Visible = value;
            return this;
        }

        /// <summary>
        /// Sets only the Text of the existing Title object and keeps any other title options
        /// already set through the callback overload, so the two overloads can be combined.
        /// </summary>
        public ChartCategoryAxisBuilder<T> Title(string text)
        {
            axis.Title.Text = text;
            return this;
        }

        public ChartCategoryAxisBuilder<T> Title(Action<ChartTitleBuilder> configurator)
        {
            configurator(new ChartTitleBuilder(axis.Title));
            return this;
        }

        public ChartCategoryAxisBuilder<T> AutoBaseUnitSteps(Action<ChartAxisBaseUnitStepsBuilder> configurator)
        {
            configurator(new ChartAxisBaseUnitStepsBuilder(axis.AutoBaseUnitSteps));
            return this;
        }

        /// <summary>
        /// Adds a plot band; call it again for each further band.
        /// </summary>
        public ChartCategoryAxisBuilder<T> PlotBand(Action<ChartPlotBandsBuilder> configurator)
        {
            // The band is added to the list before the callback runs, so each call appends exactly
            // one band even if the callback sets nothing; two calls give two bands.
            var band = new ChartPlotBand();
            axis.PlotBands.Add(band);
            configurator(new ChartPlotBandsBuilder(band));
            return this;
        }

        public ChartCategoryAxisBuilder<T> Crosshair(Action<ChartCategoryAxisCrosshairSettingsBuilder<T>> configurator)
        {
            // Copied before the child builder is created, so that nested builders under the
            // crosshair, such as its tooltip, can pass the same Chart further down.
            axis.Crosshair.Chart = axis.Chart;
            configurator(new ChartCategoryAxisCrosshairSettingsBuilder<T>(axis.Crosshair));
            return this;
        }

        public ChartCategoryAxisBuilder<T> RangeLabels(Action<ChartCategoryAxisRangeLabelsSettingsBuilder<T>> configurator)
        {
            axis.RangeLabels.Chart = axis.Chart;
            configurator(new ChartCategoryAxisRangeLabelsSettingsBuilder<T>(axis.RangeLabels));
            return this;
        }

        public ChartCategoryAxisBuilder<T> Highlight(Action<ChartCategoryAxisHighlightSettingsBuilder> configurator)
        {
            // Unlike its siblings, the highlight gets no Chart reference copied onto it here.
            configurator(new ChartCategoryAxisHighlightSettingsBuilder(axis.Highlight));
            return this;
        }

        public ChartCategoryAxisBuilder<T> Select(Action<ChartCategoryAxisSelectSettingsBuilder<T>> configurator)
        {
            axis.Select.Chart = axis.Chart;
            configurator(new ChartCategoryAxisSelectSettingsBuilder<T>(axis.Select));
            return this;
        }

        public ChartCategoryAxisBuilder<T> LabelsBorder(Action<ChartCategoryAxisLabelsBorderSettingsBuilder<T>> configurator)
        {
            axis.LabelsBorder.Chart = axis.Chart;
            configurator(new ChartCategoryAxisLabelsBorderSettingsBuilder<T>(axis.LabelsBorder));
            return this;
        }
    }
}
