namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    
    /// <summary>
    /// Defines the fluent API for configuring the Col Span layout option.
    /// </summary>
    public class FormItemColSpanBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The builder keeps no copy and writes straight into this settings object, so whoever
        /// holds the same FormItemColSpan sees every change.
        /// </summary>
        private readonly FormItemColSpan container;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormItemColSpanBuilder{T}"/> class.
        /// </summary>
        public FormItemColSpanBuilder(FormItemColSpan settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="FormItemColSpan.MaxWidth"/> property.
        /// Defines a maximum width (Break breakpoint) for this column.
        /// When the form width reaches this value, the ColSpan value will not be applied to the current item.
        /// The responsive column span logic adds the form width different then the specified "max-width" and adjusts the column span inside the form.
        /// If not set, the clause is not applied. Must be greater than the Col Span "min-width".
        /// </summary>
        /// <param name="value">The max width of this column.</param>
        public FormItemColSpanBuilder<T> MaxWidth(double value)
        {
            // The value is stored as given, and no comparison with MinWidth is made here. Calls
            // can come in any order, and the last call wins.
            container.MaxWidth = value;

            // The same builder instance is returned each time, so calls can be chained onto it.
            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItemColSpan.MinWidth"/> property.
        /// Defines a minimum width (Break breakpoint) for this column.
        /// When the form width reaches this value, the ColSpan value will start to be applied to the current item.
        /// The responsive column span logic adds the form width different then the specified "min-width" and adjusts the column span inside the form.
        /// If not set, the clause is not applied. Must be smaller than the Col Span "max-width".
        /// </summary>
        /// <param name="value">The min width of this column.</param>
        public FormItemColSpanBuilder<T> MinWidth(double value)
        {
            container.MinWidth = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItemColSpan.Value"/> property.
        /// Defines a column span value for this column.
        /// When the form width is between the "max-width" and "min-width" clauses, this column will span according to its set value.
        /// If not set, the clause is not applied.
        /// </summary>
        /// <param name="value">The column span value.</param>
        public FormItemColSpanBuilder<T> Value(double value)
        {
            // The span is a double and is passed through unchanged, including fractional values.
            container.Value = value;

            return this;
        }
    }
}
