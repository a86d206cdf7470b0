using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the localization messages for commands in Kendo Grid for ASP.NET MVC.
    /// </summary>
	public class GridMessagesCommandsSettings
	{
		/// <summary>
		/// Every text starts at its resource default, so an untouched instance serializes to an
		/// empty dictionary.
		/// </summary>
		public GridMessagesCommandsSettings()
		{
			Cancel = Messages.Grid_CancelChanges;
			CancelEdit = Messages.Grid_Cancel;
			Create = Messages.Grid_Create;
			Destroy = Messages.Grid_Destroy;
			Edit = Messages.Grid_Edit;
			Add = Messages.Grid_Add;
			Excel = Messages.Grid_Excel;
			Save = Messages.Grid_SaveChanges;
			Search = Messages.Grid_Search;
			Update = Messages.Grid_Update;
			Sort = Messages.Grid_Sort;
			Filter = Messages.Grid_Filter;
			Group = Messages.Grid_Group;
			ColumnChooser = Messages.Grid_Columns;
            SelectAll = Messages.Grid_CheckAll;
		}

		/// <summary>
        /// Gets or sets the Cancel command text.
        /// </summary>
        public string Cancel { get; set; }

        /// <summary>
        /// Gets or sets the Cancel edit command text.
        /// </summary>
        public string CancelEdit { get; set; }

        /// <summary>
        /// Gets or sets the Create command text.
        /// </summary>
        public string Create { get; set; }

        /// <summary>
        /// Gets or sets the Destroy command text.
        /// </summary>
        public string Destroy { get; set; }

        /// <summary>
        /// Gets or sets the Edit command text.
        /// </summary>
        public string Edit { get; set; }

        /// <summary>
        /// Gets or sets the Add command text.
        /// </summary>
        public string Add { get; set; }

        /// <summary>
        /// Gets or sets the Excel command text.
        /// </summary>
        public string Excel { get; set; }

        /// <summary>
        /// Gets or sets the Save command text.
        /// </summary>
        public string Save { get; set; }

        /// <summary>
        /// Gets or sets the Search command text.
        /// </summary>
        public string Search { get; set; }

        /// <summary>
        /// Gets or sets the Update command text.
        /// </summary>
        public string Update { get; set; }

        /// <summary>
        /// Gets or sets the Sort command text.
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// Gets or sets the Filter command text.
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets the Group command text.
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Gets or sets the Column chooser command text.
        /// </summary>
        public string ColumnChooser { get; set; }

        /// <summary>
        /// Gets or sets the Select All chooser command text.
        /// </summary>
        public string SelectAll { get; set; }
        /// <summary>
        /// Only overrides are sent. A text is written when HasValue holds and it differs from its
        /// resource default. Setting a text back to its default, or to null or empty, drops its
        /// key.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Cancel compares against Grid_CancelChanges and CancelEdit against Grid_Cancel. Each
            // check must use the same resource its constructor line assigns, or the untouched
            // default would be sent on every call.
            if (Cancel.HasValue() && Cancel != Messages.Grid_CancelChanges)
            {
                settings["cancel"] = Cancel;
            }
            // Keys are all lowercase ("canceledit", "columnchooser", "selectall"), unlike the
            // camelCase keys in the other settings classes. Renaming one changes what the client
            // receives.
            if (CancelEdit.HasValue() && CancelEdit != Messages.Grid_Cancel)
            {
                settings["canceledit"] = CancelEdit;
            }
            if (Create.HasValue() && Create != Messages.Grid_Create)
            {
                settings["create"] = Create;
            }
            if (Destroy.HasValue() && Destroy != Messages.Grid_Destroy)
            {
                settings["destroy"] = Destroy;
            }
            if (Edit.HasValue() && Edit != Messages.Grid_Edit)
            {
                settings["edit"] = Edit;
            }
            if (Add.HasValue() && Add != Messages.Grid_Add)
            {
                settings["add"] = Add;
            }
            if (Excel.HasValue() && Excel != Messages.Grid_Excel)
            {
                settings["excel"] = Excel;
            }
            if (Save.HasValue() && Save != Messages.Grid_SaveChanges)
            {
                settings["save"] = Save;
            }
            if (Search.HasValue() && Search != Messages.Grid_Search)
            {
                settings["search"] = Search;
            }
            if (Update.HasValue() && Update != Messages.Grid_Update)
            {
                settings["update"] = Update;
            }
            if (Sort.HasValue() && Sort != Messages.Grid_Sort)
            {
                settings["sort"] = Sort;
            }
            if (Filter.HasValue() && Filter != Messages.Grid_Filter)
            {
                settings["filter"] = Filter;
            }
            if (Group.HasValue() && Group != Messages.Grid_Group)
            {
                settings["group"] = Group;
            }
            // ColumnChooser is checked against Grid_Columns and SelectAll against Grid_CheckAll,
            // matching the constructor rather than the property names.
            if (ColumnChooser.HasValue() && ColumnChooser != Messages.Grid_Columns)
            {
                settings["columnchooser"] = ColumnChooser;
            }
			if (SelectAll.HasValue() && SelectAll != Messages.Grid_CheckAll)
			{
				settings["selectall"] = SelectAll;
			}

            // Defaults are read again here instead of being remembered from the constructor. If
            // the resource values differ between the two moments, an untouched text is sent as
            // well.
            return settings;
        }
	}
}
