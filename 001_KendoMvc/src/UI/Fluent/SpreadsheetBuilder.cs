/*
 * Configures a Spreadsheet through chained calls that write grid sizes, counts, culture handling
 * and the active sheet straight onto the component. Event handlers are collected through a
 * separate builder that writes into the component's own events dictionary.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="Spreadsheet"/>.
    /// </summary>
    public class SpreadsheetBuilder : WidgetBuilderBase<Spreadsheet, SpreadsheetBuilder>
    {
        public SpreadsheetBuilder(Spreadsheet component) : base(component)
        {
        }

        public SpreadsheetBuilder ActiveSheet(string value)
        {
            Component.ActiveSheet = value;
            return this;
        }

        public SpreadsheetBuilder ColumnWidth(double value)
        {
            Component.ColumnWidth = value;
            return this;
        }

        /// <summary>
        /// Counts are stored with no range check, and neither Rows nor Columns limits the other.
        /// </summary>
        public SpreadsheetBuilder Columns(int value)
        {
            Component.Columns = value;
            return this;
        }

        public SpreadsheetBuilder HeaderHeight(double value)
        {
            Component.HeaderHeight = value;
            return this;
        }

        public SpreadsheetBuilder HeaderWidth(double value)
        {
            Component.HeaderWidth = value;
            return this;
        }

        public SpreadsheetBuilder RowHeight(double value)
        {
            Component.RowHeight = value;
            return this;
        }

        public SpreadsheetBuilder Rows(int value)
        {
            Component.Rows = value;
            return this;
        }

        public SpreadsheetBuilder UseCultureDecimals(bool value)
        {
            Component.UseCultureDecimals = value;
            return this;
        }

        /// <summary>
        /// A shorthand for UseCultureDecimals(true), so a bare call switches the option on.
        /// </summary>
        public SpreadsheetBuilder UseCultureDecimals()
        {
            return UseCultureDecimals(true);
        }

        public SpreadsheetBuilder Events(Action<SpreadsheetEventBuilder> configurator)
        {
            // The event builder wraps the component's own events dictionary, so handlers from
            // repeated Events calls end up in the same place.
            configurator(new SpreadsheetEventBuilder(Component.Events));
            return this;
        }
    }
}
