/*
 * Builds a PropertyGrid for a model of type T. WriteHtml renders the element through
 * PropertyGridHtmlBuilder, and WriteInitializationScript emits the client initialization with the
 * dictionary from Serialize. Serialize starts from the base widget settings and then adds the
 * model, the item tree, each nested settings object and each scalar option, but only those that
 * yield something. The nested settings objects are created in the constructor and can't be
 * replaced from outside, so callers configure them in place. Two helpers keep the "write only when
 * set" rule: one for dictionaries and one for nullable values.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Shows and edits the members of a model as a list of fields and values, grouped, with a
    /// toolbar, a context menu and exports.
    /// </summary>
    public class PropertyGrid<T> : WidgetBase where T : class
    {
        /// <summary>
        /// Assigned once in the constructor and read-only afterwards.
        /// </summary>
        internal readonly IUrlGenerator urlGenerator;

        public PropertyGrid(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            this.urlGenerator = urlGenerator;
            // Every nested settings object starts non-null, so Serialize can call ToJson on each
            // one without null checks.
            Items = new List<PropertyGridItem>();
            Columns = new PropertyGridColumnsSettings();
            ContextMenu = new PropertyGridContextMenuSettings();
            Excel = new PropertyGridExcelSettings();
            Messages = new PropertyGridMessagesSettings();
            Pdf = new PropertyGridPdfSettings();
            Toolbar = new PropertyGridToolbarSettings();
        }

        public object Model { get; set; }

        public List<PropertyGridItem> Items { get; private set; }

        public PropertyGridColumnsSettings Columns { get; private set; }

        public PropertyGridContextMenuSettings ContextMenu { get; private set; }

        public PropertyGridExcelSettings Excel { get; private set; }

        public PropertyGridMessagesSettings Messages { get; private set; }

        public PropertyGridPdfSettings Pdf { get; private set; }

        public PropertyGridToolbarSettings Toolbar { get; private set; }

        public bool? EditMode { get; set; }

        public bool? Groupable { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Scrollable { get; set; }

        public bool? ShowDetails { get; set; }

        public double? Height { get; set; }

        public double? Width { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PropertyGrid", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// The model, then each setting that is set; the context menu goes out as true when it is
        /// on with no items of its own.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (Model != null)
            {
                // The model object is stored as is. Turning it into JSON is left to whatever
                // writes the settings dictionary.
                json["model"] = Model;
            }

            // ToList builds every item's JSON once, so the Any check and the stored value see the
            // same entries. Each item writes its own nested items in turn.
            var items = Items.ToJson().ToList();
            if (items.Any())
            {
                json["items"] = items;
            }

            WriteSettings(json, "columns", Columns.ToJson());

            // Enabled only switches the menu on or off, and when it is false no "contextMenu" key
            // is written. When it is true with no body items, ToJson is empty and the key becomes
            // true. With one body item, the key becomes {"body": [...]}.
            if (ContextMenu.Enabled)
            {
                var contextMenu = ContextMenu.ToJson();
                // The cast to object lets both branches of the conditional share a type, so either
                // the dictionary or true can be assigned.
                json["contextMenu"] = contextMenu.Any() ? (object)contextMenu : true;
            }

            WriteSettings(json, "excel", Excel.ToJson());
            WriteSettings(json, "messages", Messages.ToJson());
            WriteSettings(json, "pdf", Pdf.ToJson());
            WriteSettings(json, "toolbar", Toolbar.ToJson());

            // Each call writes the unwrapped value. For example, a Height of 400 gives "height":
            // 400, while a null Height writes no key at all.
            WriteValue(json, "editMode", EditMode);
            WriteValue(json, "groupable", Groupable);
            WriteValue(json, "navigatable", Navigatable);
            WriteValue(json, "resizable", Resizable);
            WriteValue(json, "scrollable", Scrollable);
            WriteValue(json, "showDetails", ShowDetails);
            WriteValue(json, "height", Height);
            WriteValue(json, "width", Width);

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new PropertyGridHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        /// <summary>
        /// Empty dictionaries are dropped, so the client sees no key instead of an empty object.
        /// </summary>
        private static void WriteSettings(IDictionary<string, object> json, string key, IDictionary<string, object> settings)
        {
            if (settings.Any())
            {
                json[key] = settings;
            }
        }

        /// <summary>
        /// The struct constraint lets one helper take any nullable value type, such as bool? or
        /// double?. It stores value.Value, not the nullable wrapper.
        /// </summary>
        private static void WriteValue<TValue>(IDictionary<string, object> json, string key, TValue? value) where TValue : struct
        {
            if (value.HasValue)
            {
                json[key] = value.Value;
            }
        }
    }
}
