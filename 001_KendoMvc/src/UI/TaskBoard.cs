/*
 * Configures the client-side TaskBoard. The constructor creates empty settings objects and lists
 * for callers to fill. WriteHtml renders the element through TaskBoardHtmlBuilder, and
 * WriteInitializationScript passes Serialize's result to the initializer. Serialize starts from a
 * copy of Events, always writes the card and column data sources, and adds each other setting only
 * when its JSON is non-empty. The card and column type parameters are carried through to the
 * editable settings and the HTML builder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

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
            CardMenu = new List<TaskBoardCardMenu>();
            ColumnSettings = new TaskBoardColumnSettings();
            Editable = new TaskBoardEditableGenericSettings<TCard>();
            PreviewPane = new TaskBoardPreviewPaneSettings();
            Toolbar = new TaskBoardToolbar();
            Resources = new List<TaskBoardResource>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The cards.
        /// </summary>
        public DataSource DataSource { get; private set; }

        /// <summary>
        /// Supplies the columns and is written under the "columns" key.
        /// </summary>
        public DataSource ColumnsDataSource { get; private set; }

        public List<TaskBoardCardMenu> CardMenu { get; private set; }

        public TaskBoardColumnSettings ColumnSettings { get; private set; }

        public TaskBoardEditableGenericSettings<TCard> Editable { get; private set; }

        public TaskBoardPreviewPaneSettings PreviewPane { get; private set; }

        public TaskBoardToolbar Toolbar { get; private set; }

        public List<TaskBoardResource> Resources { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events into a new dictionary keeps Events unchanged. A setting written below
            // replaces an event entry of the same name.
            var json = new Dictionary<string, object>(Events);

            // Both data sources are written even when nothing was configured on them, unlike the
            // settings that follow.
            json["dataSource"] = DataSource.ToJson();
            json["columns"] = ColumnsDataSource.ToJson();

            // Each of the settings below is written only when something in it was set.
            var cardMenu = CardMenu.ToJson();
            if (cardMenu.Any())
            {
                json["cardMenu"] = cardMenu;
            }

            var columnSettings = ColumnSettings.ToJson();
            if (columnSettings.Any())
            {
                json["columnSettings"] = columnSettings;
            }

            // Editing switched off is written as false.
            if (!Editable.Enabled)
            {
                json["editable"] = false;
            }
            else
            {
                // With editing enabled but no editable option set, the JSON is empty and the key
                // is left out, not written as true.
                var editable = Editable.ToJson();
                if (editable.Any())
                {
                    json["editable"] = editable;
                }
            }

            var previewPane = PreviewPane.ToJson();
            if (previewPane.Any())
            {
                json["previewPane"] = previewPane;
            }

            var toolbar = Toolbar.ToJson();
            if (toolbar.Any())
            {
                json["toolbar"] = toolbar;
            }

            // Resources, like CardMenu, is a list turned into JSON by an extension, so an empty
            // list gives no "resources" key.
            var resources = Resources.ToJson();
            if (resources.Any())
            {
                json["resources"] = resources;
            }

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
