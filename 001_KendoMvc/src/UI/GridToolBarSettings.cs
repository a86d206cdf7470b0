namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class GridToolBarSettings<T>: JsonObject where T : class
    {
        public GridToolBarSettings(Grid<T> grid)
        {
            Commands = new List<GridActionCommandBase>();
            Grid = grid;
            Template = new HtmlTemplate();
            Overflow = new GridToolbarOverflowSettings();
        }

        public Grid<T> Grid { get; private set; }

        public bool Enabled
        {
            // Commands enable the toolbar only when none of them uses a template. A toolbar
            // template enables it regardless.
            get { return ((Commands.Any() && !TemplateCommands()) || Template.HasValue()); }
        }

        public IList<GridActionCommandBase> Commands { get; private set; }

        public HtmlTemplate Template { get; private set; }

        public string TemplateHandler { get; set; }

        public GridToolbarOverflowSettings Overflow { get; private set; }

        /// <summary>
        /// Defines if the inactive tools will be shown or hidden. This option works only if the Grid is configured to use the Toolbar component's Responsive mode.
        /// Inactive tools are the tools that are currently hidden because of the lack of free space in the Toolbar.
        /// </summary>
        public bool? ShowInactiveTools { get; set; }

        public ICollection<IDictionary<string, object>> GetCommands()
        {
            var commands = new List<IDictionary<string, object>>();

            Commands.Each(command =>
            {
                commands.Add(command.Serialize(Grid.UrlBuilder));
            });

            return commands;
        }

        public bool TemplateCommands() {
            // True if at least one command has a template handler, a template or a template id.
            return Commands.Any(x => x.TemplateHandler.HasValue() || x.Template.HasValue() || x.TemplateId.HasValue());
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var commands = GetCommands();

            // With no commands, the items key is left out entirely rather than sent empty.
            if (commands.Any())
            {
                json["items"] = commands;
            }

            var overflow = Overflow.Serialize();

            // Overflow is written only next to items, so it is dropped when there are no commands,
            // even if options were set.
            if (overflow.Any() && json.ContainsKey("items"))
            {
                json["overflow"] = overflow;
            }
            
            if (ShowInactiveTools.HasValue)
            {
                json["showInactiveTools"] = ShowInactiveTools;
            }
        }
    }
}
