/*
 * Writes the gutter options of a form grid. Rows and cols are each written either as a list of
 * per-width entries or as a single number.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The gutters of a form grid: one size for rows and one for columns, or responsive lists of them.
    /// </summary>
    public class FormGridGutterSettings : JsonObject
    {
        public FormGridGutterSettings()
        {
            Rows = new List<FormGridGutterSettingsRow>();
            Cols = new List<FormGridGutterSettingsCol>();
        }

        public double? RowsNumber { get; set; }

        public double? ColsNumber { get; set; }

        public List<FormGridGutterSettingsRow> Rows { get; private set; }

        public List<FormGridGutterSettingsCol> Cols { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A non-empty list wins over the number. With one Rows entry and RowsNumber 8, only
            // the list is written. With neither set, the rows key is left out. Cols follow the
            // same rule.
            if (Rows.Any())
            {
                json["rows"] = Rows.Select(row => row.ToJson());
            }
            else if (RowsNumber.HasValue)
            {
                json["rows"] = RowsNumber;
            }

            if (Cols.Any())
            {
                json["cols"] = Cols.Select(col => col.ToJson());
            }
            else if (ColsNumber.HasValue)
            {
                json["cols"] = ColsNumber;
            }
        }
    }
}
