/*
 * Configures the range labels of a chart category axis, writing into the settings object it wraps
 * and returning itself from every method. Scalar options are assigned directly. The nested groups
 * border, date formats, margin, padding and rotation each get this object's Chart reference copied
 * onto their own settings before a child builder over them is passed to the caller's callback.
 * Rotation has two overloads that fill different properties, and Visual wraps a handler name in a
 * ClientHandlerDescriptor.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the range labels of a chart category axis.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsSettingsBuilder(ChartCategoryAxisRangeLabelsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set only by the constructor; the axis builder has already copied the axis Chart onto it,
        /// and the nested groups below read that reference.
        /// </summary>
        protected ChartCategoryAxisRangeLabelsSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Border(Action<ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T>> configurator)
        {
            // Copying Chart first means the border settings already hold it while the callback
            // runs.
            this.Container.Border.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Culture(string value)
        {
            this.Container.Culture = value;

            return this;
        }

        /// <summary>
        /// Same Chart hand-off as Border, so the per-unit date formats settings see the chart too.
        /// </summary>
        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> DateFormats(Action<ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T>> configurator)
        {
            this.Container.DateFormats.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T>(this.Container.DateFormats));

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Format(string value)
        {
            this.Container.Format = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Margin(Action<ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T>> configurator)
        {
            this.Container.Margin.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Mirror(bool value)
        {
            this.Container.Mirror = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Padding(Action<ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T>> configurator)
        {
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>
        /// Configures the structured Rotation object; the string overload below stores
        /// RotationValue instead, so the two do not overwrite each other.
        /// </summary>
        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Rotation(Action<ChartCategoryAxisRangeLabelsRotationSettingsBuilder<T>> configurator)
        {
            this.Container.Rotation.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisRangeLabelsRotationSettingsBuilder<T>(this.Container.Rotation));

            return this;
        }

        /// <summary>
        /// Stores a plain rotation value in RotationValue, separate from the Rotation object set by
        /// the callback overload; both end up set if both overloads are called.
        /// </summary>
        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Rotation(string value)
        {
            this.Container.RotationValue = value;

            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler are separate properties; setting one leaves the
        /// others as they were.
        /// </summary>
        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Template(string value)
        {
            this.Container.Template = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> TemplateId(string value)
        {
            this.Container.TemplateId = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> TemplateHandler(string value)
        {
            this.Container.TemplateHandler = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>
        /// Each call builds a new ClientHandlerDescriptor holding only the handler name, replacing
        /// any earlier Visual value.
        /// </summary>
        public ChartCategoryAxisRangeLabelsSettingsBuilder<T> Visual(string handler)
        {
            this.Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }
    }
}
