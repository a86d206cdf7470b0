namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Editing of the grid: the mode, the delete confirmation and where new rows go. Written only
    /// when editing is on.
    /// </summary>
    public class GridEditableSettings<T> : JsonObject, IGridEditingSettings where T : class
    {
        public GridEditableSettings(Grid<T> grid)
        {
            Grid = grid;
            Mode = GridEditMode.InLine;
            DisplayDeleteConfirmation = true;
        }

        public Grid<T> Grid { get; private set; }

        public bool Enabled { get; set; }

        public GridEditMode Mode { get; set; }

        public bool DisplayDeleteConfirmation { get; set; }

        public string ConfirmDelete { get; set; }

        public string CreateAt { get; set; }

        public string TemplateName { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            json["mode"] = Mode.Serialize();

            // The confirmation text replaces the client's default text; false turns it off.
            if (!DisplayDeleteConfirmation)
            {
                json["confirmation"] = false;
            }
            else if (ConfirmDelete.HasValue())
            {
                json["confirmation"] = ConfirmDelete;
            }

            if (CreateAt.HasValue())
            {
                json["createAt"] = CreateAt;
            }
        }
    }
}
