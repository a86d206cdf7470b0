/*
 * Defines the message texts of a chart wizard as a tree of JsonObject subclasses, and turns
 * whatever texts were set into nested dictionaries keyed by camelCase names. Each Serialize
 * override copies a string property under a fixed key only when HasValue() accepts it. Nested
 * settings objects are created in their parent's constructor and serialized through ToJson(). A
 * nested dictionary is attached under its key only if it holds at least one entry, so branches
 * with nothing set below them leave no trace in the parent. The root groups are chart-type texts,
 * data configuration texts and format texts for the chart area, title, series, legend and axes.
 */
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts for the pie entry of the chart-type group; two flat strings and no nested objects.
    /// </summary>
    public class ChartWizardMessagesChartPieSettings : JsonObject
    {
        /// <summary>
        /// Nothing to build here, so both strings keep the default null until a caller assigns
        /// them.
        /// </summary>
        public ChartWizardMessagesChartPieSettings()
        {
            
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public string Pie
        {
            get;
            set;
        }  

        /// <summary>
        /// Adds each key only for a property HasValue() accepts, so a rejected one is left out
        /// instead of being written blank. For example, setting only Pie to "Pie" produces a
        /// dictionary with the single entry pie = "Pie".
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            if (Pie.HasValue())
            {
                json["pie"] = Pie;
            }

        }
    }

    /// <summary>
    /// Scatter counterpart of the pie texts, with the same two-key shape but "scatter" in place of
    /// "pie".
    /// </summary>
    public class ChartWizardMessagesChartScatterSettings : JsonObject
    {
        public ChartWizardMessagesChartScatterSettings()
        {
            
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public string Scatter
        {
            get;
            set;
        }  

        /// <summary>
        /// Same conditional copy as the pie version; if HasValue() rejects both strings the
        /// dictionary stays empty, and the parent then omits the scatter key.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            if (Scatter.HasValue())
            {
                json["scatter"] = Scatter;
            }

        }
    }

    /// <summary>
    /// Groups the per-chart-type text objects under bar, pie, column, line and scatter keys.
    /// </summary>
    public class ChartWizardMessagesChartSettings : JsonObject
    {
        /// <summary>
        /// Every child is created up front because Serialize calls ToJson() on each one without a
        /// null check. Assigning null to any of these properties later makes Serialize throw a
        /// NullReferenceException.
        /// </summary>
        public ChartWizardMessagesChartSettings()
        {
            Bar = new ChartWizardMessagesChartBarSettings();
            Pie = new ChartWizardMessagesChartPieSettings();
            Column = new ChartWizardMessagesChartColumnSettings();
            Line = new ChartWizardMessagesChartLineSettings();
            Scatter = new ChartWizardMessagesChartScatterSettings();
        }

        public ChartWizardMessagesChartBarSettings Bar
        {
            get;
            set;
        }

        public ChartWizardMessagesChartPieSettings Pie
        {
            get;
            set;
        }

        public ChartWizardMessagesChartColumnSettings Column
        {
            get;
            set;
        }

        public ChartWizardMessagesChartLineSettings Line
        {
            get;
            set;
        }

        public ChartWizardMessagesChartScatterSettings Scatter
        {
            get;
            set;
        }

        /// <summary>
        /// Each child is serialized once into a local, and that local is both tested and stored, so
        /// ToJson() is not run twice. For example, suppose only Pie.ExpandText is set and Bar,
        /// Column, Line and Scatter produce empty dictionaries. The result is then a single key,
        /// pie, whose value holds a single key, expandText.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            var barJson = Bar.ToJson();

            if (barJson.Any())
            {
                json["bar"] = barJson;
            }

            var pieJson = Pie.ToJson();

            if (pieJson.Any())
            {
                json["pie"] = pieJson;
            }

            var columnJson = Column.ToJson();

            if (columnJson.Any())
            {
                json["column"] = columnJson;
            }

            var lineJson = Line.ToJson();

            if (lineJson.Any())
            {
                json["line"] = lineJson;
            }

            var scatterJson = Scatter.ToJson();

            if (scatterJson.Any())
            {
                json["scatter"] = scatterJson;
            }

        }
    }

    /// <summary>
    /// Texts for the series part of the data configuration; two flat strings.
    /// </summary>
    public class ChartWizardMessagesDataConfigurationSeriesSettings : JsonObject
    {
        public ChartWizardMessagesDataConfigurationSeriesSettings()
        {
            
        }

        public string Title
        {
            get;
            set;
        }  
            
        public string Add
        {
            get;
            set;
        }  

        /// <summary>
        /// Writes title and add independently, so either can appear without the other.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Add.HasValue())
            {
                json["add"] = Add;
            }

        }
    }

    /// <summary>
    /// Mixes flat strings with one nested object, Series, so its output can contain both strings
    /// and a sub-dictionary.
    /// </summary>
    public class ChartWizardMessagesDataConfigurationSettings : JsonObject
    {
        /// <summary>
        /// Series must exist before Serialize runs, because its ToJson() is called unconditionally.
        /// </summary>
        public ChartWizardMessagesDataConfigurationSettings()
        {
            Series = new ChartWizardMessagesDataConfigurationSeriesSettings();
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public ChartWizardMessagesDataConfigurationSeriesSettings Series
        {
            get;
            set;
        }

        public string CategoryAxis
        {
            get;
            set;
        }  
            
        public string ValueAxis
        {
            get;
            set;
        }  
            
        public string XAxis
        {
            get;
            set;
        }  

        /// <summary>
        /// Keys are added in the order of the checks below: expandText, series, categoryAxis,
        /// valueAxis, xAxis. The series entry is present only when the nested dictionary has
        /// entries. For example, setting just Series.Add yields series = { add } next to whichever
        /// axis strings pass HasValue().
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            var seriesJson = Series.ToJson();

            if (seriesJson.Any())
            {
                json["series"] = seriesJson;
            }

            if (CategoryAxis.HasValue())
            {
                json["categoryAxis"] = CategoryAxis;
            }

            if (ValueAxis.HasValue())
            {
                json["valueAxis"] = ValueAxis;
            }

            if (XAxis.HasValue())
            {
                json["xAxis"] = XAxis;
            }

        }
    }

    /// <summary>
    /// Wrapper whose only content is Configuration, forming the path data → configuration →
    /// expandText, series and axis texts.
    /// </summary>
    public class ChartWizardMessagesDataSettings : JsonObject
    {
        public ChartWizardMessagesDataSettings()
        {
            // Created eagerly so Serialize can dereference Configuration directly; replacing it
            // with null breaks serialization.
            Configuration = new ChartWizardMessagesDataConfigurationSettings();
        }

        public ChartWizardMessagesDataConfigurationSettings Configuration
        {
            get;
            set;
        }

        /// <summary>
        /// If nothing below Configuration is set, this dictionary stays empty, and any parent using
        /// the same Any() test would drop the data key entirely.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            var configurationJson = Configuration.ToJson();

            if (configurationJson.Any())
            {
                json["configuration"] = configurationJson;
            }

        }
    }

    /// <summary>
    /// Rotation texts for category axis labels; the same two keys, text and auto, as the value axis
    /// rotation class further down, but a separate type.
    /// </summary>
    public class ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings : JsonObject
    {
        public ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings()
        {
            
        }

        public string Text
        {
            get;
            set;
        }  
            
        public string Auto
        {
            get;
            set;
        }  

        /// <summary>
        /// Copies text and auto only when HasValue() accepts them; with neither set, the labels
        /// object omits its rotation key.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Auto.HasValue())
            {
                json["auto"] = Auto;
            }

        }
    }

    /// <summary>
    /// Label texts for the category axis: font, size and color strings with their placeholders, a
    /// reverse-order string and a nested rotation object.
    /// </summary>
    public class ChartWizardMessagesFormatCategoryAxisLabelsSettings : JsonObject
    {
        /// <summary>
        /// Rotation is the only nested object here and is created so Serialize can call its
        /// ToJson() safely.
        /// </summary>
        public ChartWizardMessagesFormatCategoryAxisLabelsSettings()
        {
            Rotation = new ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings();
        }

        public string Text
        {
            get;
            set;
        }  
            
        public string Font
        {
            get;
            set;
        }  
            
        public string FontPlaceholder
        {
            get;
            set;
        }  
            
        public string Size
        {
            get;
            set;
        }  
            
        public string SizePlaceholder
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        public ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings Rotation
        {
            get;
            set;
        }

        public string ReverseOrder
        {
            get;
            set;
        }  

        /// <summary>
        /// Up to eight keys can be written. The nested rotation entry is added between color and
        /// reverseOrder, in the order these checks run. Rotation appears only if Rotation.Text or
        /// Rotation.Auto passes HasValue(), so a labels object with just Color set serializes to a
        /// single color entry.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            var rotationJson = Rotation.ToJson();

            if (rotationJson.Any())
            {
                json["rotation"] = rotationJson;
            }

            if (ReverseOrder.HasValue())
            {
                json["reverseOrder"] = ReverseOrder;
            }

        }
    }

    /// <summary>
    /// Category axis section of the format group: a flat expandText plus nested title and labels
    /// objects.
    /// </summary>
    public class ChartWizardMessagesFormatCategoryAxisSettings : JsonObject
    {
        /// <summary>
        /// Both nested objects are built here. Title's type is declared further down in this
        /// namespace, which C# allows regardless of order.
        /// </summary>
        public ChartWizardMessagesFormatCategoryAxisSettings()
        {
            Title = new ChartWizardMessagesFormatCategoryAxisTitleSettings();
            Labels = new ChartWizardMessagesFormatCategoryAxisLabelsSettings();
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public ChartWizardMessagesFormatCategoryAxisTitleSettings Title
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatCategoryAxisLabelsSettings Labels
        {
            get;
            set;
        }

        /// <summary>
        /// expandText is checked first, then title and labels are each attached only when
        /// non-empty. Setting Labels.Rotation.Auto alone therefore produces labels = { rotation = {
        /// auto } } and nothing else.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            var titleJson = Title.ToJson();

            if (titleJson.Any())
            {
                json["title"] = titleJson;
            }

            var labelsJson = Labels.ToJson();

            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }

        }
    }

    /// <summary>
    /// Title texts for the category axis, all flat strings. Unlike the labels class, it has a
    /// general placeholder besides the font and size placeholders.
    /// </summary>
    public class ChartWizardMessagesFormatCategoryAxisTitleSettings : JsonObject
    {
        /// <summary>
        /// No nested objects, so the empty constructor leaves every string at null.
        /// </summary>
        public ChartWizardMessagesFormatCategoryAxisTitleSettings()
        {
            
        }

        public string Text
        {
            get;
            set;
        }  
            
        public string Placeholder
        {
            get;
            set;
        }  
            
        public string Font
        {
            get;
            set;
        }  
            
        public string FontPlaceholder
        {
            get;
            set;
        }  
            
        public string Size
        {
            get;
            set;
        }  
            
        public string SizePlaceholder
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        /// <summary>
        /// Seven independent checks; each key is written only for a string HasValue() accepts. The
        /// checks run in declaration order, so the key order follows the property order.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

        }
    }

    /// <summary>
    /// Background texts of the chart area: a default string and a color string.
    /// </summary>
    public class ChartWizardMessagesFormatChartAreaBackgroundSettings : JsonObject
    {
        public ChartWizardMessagesFormatChartAreaBackgroundSettings()
        {
            
        }

        public string Default
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        /// <summary>
        /// An empty result here makes the chart area skip its background key.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Default.HasValue())
            {
                json["default"] = Default;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

        }
    }

    /// <summary>
    /// Margin texts of the chart area: a default string plus one string per side.
    /// </summary>
    public class ChartWizardMessagesFormatChartAreaMarginsSettings : JsonObject
    {
        public ChartWizardMessagesFormatChartAreaMarginsSettings()
        {
            
        }

        public string Default
        {
            get;
            set;
        }  
            
        public string Left
        {
            get;
            set;
        }  
            
        public string Right
        {
            get;
            set;
        }  
            
        public string Top
        {
            get;
            set;
        }  
            
        public string Bottom
        {
            get;
            set;
        }  

        /// <summary>
        /// Each side is checked on its own, so any subset of left, right, top and bottom can be
        /// written. For example, only Top and Bottom set gives a two-entry dictionary.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Default.HasValue())
            {
                json["default"] = Default;
            }

            if (Left.HasValue())
            {
                json["left"] = Left;
            }

            if (Right.HasValue())
            {
                json["right"] = Right;
            }

            if (Top.HasValue())
            {
                json["top"] = Top;
            }

            if (Bottom.HasValue())
            {
                json["bottom"] = Bottom;
            }

        }
    }

    /// <summary>
    /// Chart area section of the format group, nesting margins and background under one expandText.
    /// </summary>
    public class ChartWizardMessagesFormatChartAreaSettings : JsonObject
    {
        /// <summary>
        /// Margins and Background are created first so Serialize can call ToJson() on both without
        /// checks.
        /// </summary>
        public ChartWizardMessagesFormatChartAreaSettings()
        {
            Margins = new ChartWizardMessagesFormatChartAreaMarginsSettings();
            Background = new ChartWizardMessagesFormatChartAreaBackgroundSettings();
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public ChartWizardMessagesFormatChartAreaMarginsSettings Margins
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatChartAreaBackgroundSettings Background
        {
            get;
            set;
        }

        /// <summary>
        /// margins is added before background, and each only when its dictionary has entries. If
        /// neither child has anything set, only expandText can appear here.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            var marginsJson = Margins.ToJson();

            if (marginsJson.Any())
            {
                json["margins"] = marginsJson;
            }

            var backgroundJson = Background.ToJson();

            if (backgroundJson.Any())
            {
                json["background"] = backgroundJson;
            }

        }
    }

    /// <summary>
    /// Legend position texts: a default string and one string for each side.
    /// </summary>
    public class ChartWizardMessagesFormatLegendPositionSettings : JsonObject
    {
        public ChartWizardMessagesFormatLegendPositionSettings()
        {
            
        }

        public string Default
        {
            get;
            set;
        }  
            
        public string Top
        {
            get;
            set;
        }  
            
        public string Bottom
        {
            get;
            set;
        }  
            
        public string Left
        {
            get;
            set;
        }  
            
        public string Right
        {
            get;
            set;
        }  

        /// <summary>
        /// The same five-key conditional copy as the chart area margins, with keys default, top,
        /// bottom, left and right.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Default.HasValue())
            {
                json["default"] = Default;
            }

            if (Top.HasValue())
            {
                json["top"] = Top;
            }

            if (Bottom.HasValue())
            {
                json["bottom"] = Bottom;
            }

            if (Left.HasValue())
            {
                json["left"] = Left;
            }

            if (Right.HasValue())
            {
                json["right"] = Right;
            }

        }
    }

    /// <summary>
    /// Legend section of the format group: flat show, font, size and color texts plus a nested
    /// position object.
    /// </summary>
    public class ChartWizardMessagesFormatLegendSettings : JsonObject
    {
        /// <summary>
        /// Position is the one nested object and must be non-null when Serialize runs.
        /// </summary>
        public ChartWizardMessagesFormatLegendSettings()
        {
            Position = new ChartWizardMessagesFormatLegendPositionSettings();
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public string ShowLegend
        {
            get;
            set;
        }  
            
        public string Font
        {
            get;
            set;
        }  
            
        public string FontPlaceholder
        {
            get;
            set;
        }  
            
        public string Size
        {
            get;
            set;
        }  
            
        public string SizePlaceholder
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        public ChartWizardMessagesFormatLegendPositionSettings Position
        {
            get;
            set;
        }

        /// <summary>
        /// The seven flat strings are checked first and the position dictionary is added last, only
        /// when non-empty. For example, ShowLegend and Position.Left set give two keys, showLegend
        /// and position = { left }.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            if (ShowLegend.HasValue())
            {
                json["showLegend"] = ShowLegend;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            var positionJson = Position.ToJson();

            if (positionJson.Any())
            {
                json["position"] = positionJson;
            }

        }
    }

    /// <summary>
    /// Series section of the format group; all five texts are flat strings, so no child objects
    /// need constructing.
    /// </summary>
    public class ChartWizardMessagesFormatSeriesSettings : JsonObject
    {
        public ChartWizardMessagesFormatSeriesSettings()
        {
            
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public string ApplyTo
        {
            get;
            set;
        }  
            
        public string AllSeries
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  
            
        public string ShowLabels
        {
            get;
            set;
        }  

        /// <summary>
        /// Writes expandText, applyTo, allSeries, color and showLabels, each only if HasValue()
        /// accepts it.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            if (ApplyTo.HasValue())
            {
                json["applyTo"] = ApplyTo;
            }

            if (AllSeries.HasValue())
            {
                json["allSeries"] = AllSeries;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (ShowLabels.HasValue())
            {
                json["showLabels"] = ShowLabels;
            }

        }
    }

    /// <summary>
    /// Root of the format group, holding one nested object per chart part. It has no flat strings
    /// of its own.
    /// </summary>
    public class ChartWizardMessagesFormatSettings : JsonObject
    {
        /// <summary>
        /// All eight children are created here because Serialize dereferences every one of them.
        /// The this. qualifier on ChartArea changes nothing next to the unqualified assignments.
        /// </summary>
        public ChartWizardMessagesFormatSettings()
        {
            this.ChartArea = new ChartWizardMessagesFormatChartAreaSettings();
            Title = new ChartWizardMessagesFormatTitleSettings();
            Series = new ChartWizardMessagesFormatSeriesSettings();
            Legend = new ChartWizardMessagesFormatLegendSettings();
            CategoryAxis = new ChartWizardMessagesFormatCategoryAxisSettings();
            ValueAxis = new ChartWizardMessagesFormatValueAxisSettings();
            XAxis = new ChartWizardMessagesFormatXAxisSettings();
            YAxis = new ChartWizardMessagesFormatYAxisSettings();
        }

        public ChartWizardMessagesFormatChartAreaSettings ChartArea
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatTitleSettings Title
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatSeriesSettings Series
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatLegendSettings Legend
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatCategoryAxisSettings CategoryAxis
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatValueAxisSettings ValueAxis
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatXAxisSettings XAxis
        {
            get;
            set;
        }

        public ChartWizardMessagesFormatYAxisSettings YAxis
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the same serialize, test and attach step eight times, in the order chartArea,
        /// title, series, legend, categoryAxis, valueAxis, xAxis, yAxis. Each key is present only
        /// if that child's dictionary has entries. When only Legend.Color is set and the other
        /// children return empty dictionaries, the result is the single entry legend = { color }.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            var chartAreaJson = this.ChartArea.ToJson();

            if (chartAreaJson.Any())
            {
                json["chartArea"] = chartAreaJson;
            }

            var titleJson = Title.ToJson();

            if (titleJson.Any())
            {
                json["title"] = titleJson;
            }

            var seriesJson = Series.ToJson();

            if (seriesJson.Any())
            {
                json["series"] = seriesJson;
            }

            var legendJson = Legend.ToJson();

            if (legendJson.Any())
            {
                json["legend"] = legendJson;
            }

            var categoryAxisJson = CategoryAxis.ToJson();

            if (categoryAxisJson.Any())
            {
                json["categoryAxis"] = categoryAxisJson;
            }

            var valueAxisJson = ValueAxis.ToJson();

            if (valueAxisJson.Any())
            {
                json["valueAxis"] = valueAxisJson;
            }

            var xAxisJson = XAxis.ToJson();

            if (xAxisJson.Any())
            {
                json["xAxis"] = xAxisJson;
            }

            var yAxisJson = YAxis.ToJson();

            if (yAxisJson.Any())
            {
                json["yAxis"] = yAxisJson;
            }

        }
    }

    /// <summary>
    /// Title section of the format group: texts for where a title applies, the chart title and
    /// subtitle, a label, and font, size and color settings.
    /// </summary>
    public class ChartWizardMessagesFormatTitleSettings : JsonObject
    {
        /// <summary>
        /// Only flat strings here, so the constructor has nothing to initialise.
        /// </summary>
        public ChartWizardMessagesFormatTitleSettings()
        {
            
        }

        public string ExpandText
        {
            get;
            set;
        }  
            
        public string ApplyTo
        {
            get;
            set;
        }  
            
        public string ChartTitle
        {
            get;
            set;
        }  
            
        public string ChartSubtitle
        {
            get;
            set;
        }  
            
        public string Label
        {
            get;
            set;
        }  
            
        public string Font
        {
            get;
            set;
        }  
            
        public string FontPlaceholder
        {
            get;
            set;
        }  
            
        public string Size
        {
            get;
            set;
        }  
            
        public string SizePlaceholder
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        /// <summary>
        /// Ten independent HasValue() checks write up to ten keys. The this. qualifier on
        /// ChartTitle is equivalent to the unqualified access used for the other properties.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            if (ApplyTo.HasValue())
            {
                json["applyTo"] = ApplyTo;
            }

            if (this.ChartTitle.HasValue())
            {
                json["chartTitle"] = this.ChartTitle;
            }

            if (ChartSubtitle.HasValue())
            {
                json["chartSubtitle"] = ChartSubtitle;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

        }
    }

    /// <summary>
    /// Label format choices for the value axis: a default text and one text each for text, number,
    /// currency and percent.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings : JsonObject
    {
        public ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings()
        {
            
        }

        public string Default
        {
            get;
            set;
        }  
            
        public string Text
        {
            get;
            set;
        }  
            
        public string Number
        {
            get;
            set;
        }  
            
        public string Currency
        {
            get;
            set;
        }  
            
        public string Percent
        {
            get;
            set;
        }  

        /// <summary>
        /// Each of the five format texts is written only if accepted, so a partly filled object
        /// yields a partial dictionary without placeholders for the missing keys.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Default.HasValue())
            {
                json["default"] = Default;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Number.HasValue())
            {
                json["number"] = Number;
            }

            if (Currency.HasValue())
            {
                json["currency"] = Currency;
            }

            if (Percent.HasValue())
            {
                json["percent"] = Percent;
            }

        }
    }

    /// <summary>
    /// Rotation texts for value axis labels, shaped like the category axis rotation class, with
    /// keys text and auto.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsRotationSettings : JsonObject
    {
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettings()
        {
            
        }

        public string Text
        {
            get;
            set;
        }  
            
        public string Auto
        {
            get;
            set;
        }  

        /// <summary>
        /// An empty result here makes the value axis labels omit their rotation key.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Auto.HasValue())
            {
                json["auto"] = Auto;
            }

        }
    }

    /// <summary>
    /// Label texts for the value axis. Unlike the category axis labels, it adds a nested
    /// labelFormat object and has no reverse-order text.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsSettings : JsonObject
    {
        /// <summary>
        /// Both nested objects, LabelFormat and Rotation, are created so Serialize can call
        /// ToJson() on them without null checks.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisLabelsSettings()
        {
            LabelFormat = new ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings();
            Rotation = new ChartWizardMessagesFormatValueAxisLabelsRotationSettings();
        }

        public string Text
        {
            get;
            set;
        }  

        public ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings LabelFormat
        {
            get;
            set;
        }

        public string Font
        {
            get;
            set;
        }  
            
        public string FontPlaceholder
        {
            get;
            set;
        }  
            
        public string Size
        {
            get;
            set;
        }  
            
        public string SizePlaceholder
        {
            get;
            set;
        }  
            
        public string Color
        {
            get;
            set;
        }  

        public ChartWizardMessagesFormatValueAxisLabelsRotationSettings Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// Writes text, then labelFormat if non-empty, then the five font, size and color strings,
        /// then rotation if non-empty. For example, setting only LabelFormat.Percent and Color
        /// yields labelFormat = { percent } and color, with no rotation key.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            var labelFormatJson = LabelFormat.ToJson();

            if (labelFormatJson.Any())
            {
                json["labelFormat"] = labelFormatJson;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            var rotationJson = Rotation.ToJson();

            if (rotationJson.Any())
            {
                json["rotation"] = rotationJson;
            }

        }
    }
}
