/*
 * Collects the chart wizard's state (data, columns, series, titles, area, axes, legend, stacking,
 * field names and series type) into a JSON dictionary. Scalars are added when they are set, and
 * child objects or lists are added only when their ToJson yields entries. Two keys can take two
 * shapes: "title" is either a plain string from TitleValue or the Title object, and "stack" is
 * either the Stack object or the boolean true.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the ChartWizard state.
    /// </summary>
    public class ChartWizardStateSettings : JsonObject
    {
        /// <summary>
        /// Every child object and list is created here because Serialize calls ToJson or reads
        /// Enabled on them with no null check.
        /// </summary>
        public ChartWizardStateSettings()
        {
            InitialSeries = new List<ChartWizardStateSettingsInitialSerie>();
            Series = new List<ChartWizardStateSettingsSerie>();
            Title = new ChartWizardStateTitleSettings();
            Subtitle = new ChartWizardStateSubtitleSettings();
            Area = new ChartWizardStateAreaSettings();
            CategoryAxis = new List<ChartWizardStateSettingsCategoryAxi>();
            ValueAxis = new List<ChartWizardStateSettingsValueAxi>();
            Legend = new ChartWizardStateLegendSettings();
            Stack = new ChartWizardStateStackSettings();
        }

        public object[] Data { get; set; }

        public string[] Columns { get; set; }

        public List<ChartWizardStateSettingsInitialSerie> InitialSeries { get; set; }

        public List<ChartWizardStateSettingsSerie> Series { get; set; }

        public ChartWizardStateTitleSettings Title { get; set; }
        /// <summary>
        /// Internal shortcut for the title; when it is non-empty it replaces the Title object in
        /// the output.
        /// </summary>
        internal string TitleValue { get; set; }


        public ChartWizardStateSubtitleSettings Subtitle { get; set; }

        public ChartWizardStateAreaSettings Area { get; set; }

        public List<ChartWizardStateSettingsCategoryAxi> CategoryAxis { get; set; }

        public List<ChartWizardStateSettingsValueAxi> ValueAxis { get; set; }

        public ChartWizardStateLegendSettings Legend { get; set; }

        public ChartWizardStateStackSettings Stack { get; set; }

        public string CategoryField { get; set; }

        public string ValueField { get; set; }

        public ChartWizardSeriesType? SeriesType { get; set; }
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Data needs at least one row to be written, while Columns below is written whenever
            // it is non-null, even as an empty array.
            if (Data != null && Data.Any())
            {
                json["data"] = Data;
            }

            if (Columns != null)
            {
                json["columns"] = Columns;
            }

            var initialSeries = InitialSeries.ToJson();
            if (initialSeries.Any())
            {
                json["initialSeries"] = initialSeries;
            }

            var series = Series.ToJson();
            if (series.Any())
            {
                json["series"] = series;
            }

            // A TitleValue of "Sales" gives title: "Sales", and Title's color, font and text are
            // then ignored; the Title object is used only when TitleValue is null or fails
            // HasValue.
            if (TitleValue != null && TitleValue.HasValue())
            {
                json["title"] = this.TitleValue;
            }
            else
            {
                var title = Title.ToJson();
                if (title.Any())
                {
                    json["title"] = title;
                }
            }
            var subtitle = Subtitle.ToJson();
            if (subtitle.Any())
            {
                json["subtitle"] = subtitle;
            }

            var area = Area.ToJson();
            if (area.Any())
            {
                json["area"] = area;
            }

            var categoryAxis = CategoryAxis.ToJson();
            if (categoryAxis.Any())
            {
                json["categoryAxis"] = categoryAxis;
            }

            var valueAxis = ValueAxis.ToJson();
            if (valueAxis.Any())
            {
                json["valueAxis"] = valueAxis;
            }

            var legend = Legend.ToJson();
            if (legend.Any())
            {
                json["legend"] = legend;
            }


            // The Stack object serializes only its type and never Enabled, so Enabled matters only
            // when no type is set. Enabled = true with Type = null gives stack: true, a set Type
            // gives stack {type: ...} whatever Enabled is, and neither gives no key.
            var stack = Stack.ToJson();
            if (stack.Any())
            {
                json["stack"] = stack;
            } else if (Stack.Enabled)
            {
                json["stack"] = Stack.Enabled;
            }

            if (CategoryField.HasValue())
            {
                json["categoryField"] = CategoryField;
            }

            if (ValueField.HasValue())
            {
                json["valueField"] = ValueField;
            }

            // The enum goes out through its Serialize extension rather than as the raw enum value.
            if (SeriesType != null)
            {
                json["seriesType"] = SeriesType.HasValue ? SeriesType.GetValueOrDefault().Serialize() : null;
            }

        }
    }
}
