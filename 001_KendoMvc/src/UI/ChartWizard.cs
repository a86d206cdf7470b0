/*
 * Server-side wrapper for a chart wizard bound to model type T. The constructor prepares an Ajax
 * data source with every operation done on the server, plus a modal, draggable popup window.
 * Serialize gathers the non-empty settings groups, the data source (or the id of an existing one)
 * and the window options into the dictionary that the initialization script passes to the client.
 * In client operation mode, the inline data source is processed just before it is serialized.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class ChartWizard<T> : WidgetBase where T : class
    {
        public ChartWizard(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) 
            : base(viewContext, initializer)
        {
            DataColumns = new List<ChartWizardDataColumn>();
            DefaultState = new ChartWizardDefaultStateSettings();
            ExportOptions = new ChartWizardExportOptionsSettings();
            Messages = new ChartWizardMessagesSettings();
            State = new ChartWizardStateSettings();

            // Aggregates, filtering, grouping, paging and sorting are all flagged as server
            // operations by default for this Ajax source.
            DataSource = new DataSource
            {
                Type = DataSourceType.Ajax,
                ServerAggregates = true,
                ServerFiltering = true,
                ServerGrouping = true,
                ServerPaging = true,
                ServerSorting = true,
            };

            // Registering typeof(T) gives the data source the model type of the wizard's generic
            // argument.
            DataSource.ModelType(typeof(T));

            // The popup shares this widget's view context, URL generator and initializer, and is
            // serialized separately into the window key.
            PopUp = new Window(viewContext, urlGenerator, initializer)
            {
                Modal = true,
                Draggable = true
            };

            UrlGenerator = urlGenerator;
        }

        public List<ChartWizardDataColumn> DataColumns { get; set; }

        public ChartWizardExportOptionsSettings ExportOptions { get; set; }

        public ChartWizardMessagesSettings Messages { get; set; }

        public ChartWizardStateSettings State { get; set; }

        public ChartWizardDefaultStateSettings DefaultState { get; set; }

        public DataSource DataSource { get; private set; }

        public string DataSourceId { get; set; }

        public Window PopUp { get; set; }

        public IUrlGenerator UrlGenerator { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ChartWizard", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            // Each settings group is emitted only when its JSON has entries, so unconfigured
            // groups add no keys.
            var dataColumnsSettings = DataColumns.ToJson();

            if (dataColumnsSettings.Any())
            {
                json["dataColumns"] = dataColumnsSettings;
            }

            var exportOptionsSettings = ExportOptions.ToJson();

            if (exportOptionsSettings.Any())
            {
                json["exportOptions"] = exportOptionsSettings;
            }

            var messagesSettings = Messages.ToJson();

            if (messagesSettings.Any())
            {
                json["messages"] = messagesSettings;
            }

            var stateSettings = State.ToJson();

            if (stateSettings.Any())
            {
                json["state"] = stateSettings;
            }

            var defaultStateSettings = DefaultState.ToJson();

            if (defaultStateSettings.Any())
            {
                json["defaultState"] = defaultStateSettings;
            }


            // Processing runs only for a non-custom source or the aspnetmvc-ajax custom type, only
            // when no DataSourceId is given, and only in client operation mode; a DataSourceId
            // skips it because the inline source is then never emitted.
            if ((DataSource.Type != DataSourceType.Custom || DataSource.CustomType == "aspnetmvc-ajax") &&
                !DataSourceId.HasValue() && DataSource.IsClientOperationMode)
            {
                ProcessDataSource();
            }

            // A DataSourceId takes precedence: the string id is emitted in place of the inline
            // data source JSON.
            if (DataSourceId.HasValue())
            {
                json["dataSource"] = DataSourceId;
            }
            else
            {
                json["dataSource"] = DataSource.ToJson();
            }

            var popUpJson = PopUp.Serialize();

            // The window key is added only when the popup serializes to at least one entry.
            if (popUpJson.Count > 0)
            {
                json["window"] = popUpJson;
            }
            
            return json;
        }

        private void ProcessDataSource()
        {
            // The data source is processed against a new, empty DataSourceRequest.
            var fakeRequest = new DataSourceRequest();
            DataSource.Process(fakeRequest, true);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new ChartWizardHtmlBuilder<T>(this).Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }

    internal static class ChartWizardSeriesTypeExtensions
    {
        /// <summary>
        /// Maps each known series type to its lowercase client name; for example, Pie gives "pie".
        /// Any other value falls through to ToString, and null gives null.
        /// </summary>
        internal static string Serialize(this ChartWizardSeriesType? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case ChartWizardSeriesType.Bar:
                        return "bar";
                    case ChartWizardSeriesType.Column:
                        return "column";
                    case ChartWizardSeriesType.Line:
                        return "line";
                    case ChartWizardSeriesType.Pie:
                        return "pie";
                    case ChartWizardSeriesType.Scatter:
                        return "scatter";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this ChartWizardSeriesType value)
        {
            // Casting to the nullable type lets the non-nullable overload reuse the same mapping.
            return ((ChartWizardSeriesType?)value).Serialize();
        }
    }
}
