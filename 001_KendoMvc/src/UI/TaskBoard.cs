using System.Collections.Generic;
using System.IO;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The task board: its element and the script that turns it into a board of columns and cards.
    /// </summary>
    public class TaskBoard<TCard, TColumn> : WidgetBase
        where TCard : class
        where TColumn : class
    {
        public TaskBoard(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            ColumnsDataSource = new DataSource();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The cards.
        /// </summary>
        public DataSource DataSource { get; private set; }

        public DataSource ColumnsDataSource { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            json["dataSource"] = DataSource.ToJson();
            json["columns"] = ColumnsDataSource.ToJson();

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TaskBoard", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new TaskBoardHtmlBuilder<TCard, TColumn>(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
