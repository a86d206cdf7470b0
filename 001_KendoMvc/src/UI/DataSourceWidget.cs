namespace Kendo.Mvc.UI
{
    using System.IO;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A data source on its own, shared by widgets through its name: it renders no element, only
    /// the script that creates it as a global variable of that name.
    /// </summary>
    public class DataSourceWidget<T> : WidgetBase where T : class
    {
        public DataSourceWidget(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            DataSource.ModelType(typeof(T));
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Items given inline to an Ajax data source are sent already answered, in the
            // DataSourceResult shape that type reads.
            if (DataSource.Type == DataSourceType.Ajax && DataSource.Data != null)
            {
                DataSource.Process(new DataSourceRequest(), true);
            }

            writer.Write("var " + Name + " = new kendo.data.DataSource(" + Initializer.Serialize(DataSource.ToJson(), '"') + ");");
        }
    }
}
