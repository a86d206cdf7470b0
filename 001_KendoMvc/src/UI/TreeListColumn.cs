namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A column of the tree list: its field, title, template and the flags its users set.
    /// </summary>
    public class TreeListColumn<T> where T : class
    {
        public TreeListColumn()
        {
            // The command list is created here and its setter is private, so SerializeSettings can
            // call Any on it without a null check.
            Command = new List<TreeListColumnCommand<T>>();
        }

        public string Field { get; set; }

        public string Title { get; set; }

        public string Width { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public string HeaderTemplate { get; set; }

        public bool? Expandable { get; set; }

        public bool? Hidden { get; set; }

        public bool? Sortable { get; set; }

        public bool? Filterable { get; set; }

        public bool? Encoded { get; set; }

        /// <summary>
        /// The names of the row commands the column shows, such as "edit" or "destroy".
        /// </summary>
        public List<TreeListColumnCommand<T>> Command { get; private set; }

        public IDictionary<string, object> HeaderAttributes { get; set; }

        public TreeList<T> TreeList { get; set; }

        public Dictionary<string, object> Serialize()
        {
            // Hands off to the virtual method so a derived column can change or extend the
            // settings while callers keep using Serialize.
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Each call builds a fresh dictionary, so changing the result does not affect the
            // column.
            var settings = new Dictionary<string, object>();

            if (Field.HasValue())
            {
                settings["field"] = Field;
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (HeaderTemplate.HasValue())
            {
                settings["headerTemplate"] = HeaderTemplate;
            }

            // Nullable flags: false is written, and only null leaves the client default in place.
            if (Expandable.HasValue)
            {
                settings["expandable"] = Expandable;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (Sortable.HasValue)
            {
                settings["sortable"] = Sortable;
            }

            if (Filterable.HasValue)
            {
                settings["filterable"] = Filterable;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            if (Command.Any())
            {
                // ToList serializes each command now, in list order; an empty list sends no
                // "command" key.
                settings["command"] = Command.Select(command => command.Serialize()).ToList();
            }

            return settings;
        }
    }
}
