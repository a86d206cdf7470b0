/*
 * Configures a Filter widget for model type T. It points the filter at a data source by id,
 * switches the apply button and expression preview, sets the main logic, and passes the
 * component's field list and event map to nested builders. The parameterless ApplyButton and
 * ExpressionPreview overloads call their bool forms with true.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="Filter{T}"/>.
    /// </summary>
    public class FilterBuilder<T> : WidgetBuilderBase<Filter<T>, FilterBuilder<T>> where T : class
    {
        public FilterBuilder(Filter<T> component) : base(component)
        {
        }

        /// <summary>
        /// Only the id is stored, and the data source itself is not looked up here.
        /// </summary>
        public FilterBuilder<T> DataSource(string dataSourceId)
        {
            Component.DataSourceId = dataSourceId;
            return this;
        }

        public FilterBuilder<T> ApplyButton(bool value)
        {
            Component.ApplyButton = value;
            return this;
        }

        public FilterBuilder<T> ApplyButton()
        {
            return ApplyButton(true);
        }

        public FilterBuilder<T> ExpressionPreview(bool value)
        {
            Component.ExpressionPreview = value;
            return this;
        }

        public FilterBuilder<T> ExpressionPreview()
        {
            return ExpressionPreview(true);
        }

        /// <summary>
        /// The logic that joins the top-level expressions: "and" or "or".
        /// </summary>
        public FilterBuilder<T> MainLogic(string value)
        {
            Component.MainLogic = value;
            return this;
        }

        /// <summary>
        /// The field factory is built over the component's Fields with T carried through, so fields
        /// are tied to the same model type.
        /// </summary>
        public FilterBuilder<T> Fields(Action<FilterFieldFactory<T>> configurator)
        {
            configurator(new FilterFieldFactory<T>(Component.Fields));
            return this;
        }

        public FilterBuilder<T> Events(Action<FilterEventBuilder> configurator)
        {
            configurator(new FilterEventBuilder(Component.Events));
            return this;
        }
    }
}
