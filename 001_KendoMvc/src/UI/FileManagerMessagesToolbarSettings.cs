/*
 * Maps the nineteen optional toolbar texts to a flat map whose keys are the camel-cased property
 * names, for example SortDirectionAsc to "sortDirectionAsc". Each property is checked with
 * HasValue() on its own, so any subset can be set and only that subset appears. Serialize only
 * reads the properties and changes none of them.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the file manager toolbar; only the texts that are set are written.
    /// </summary>
    public class FileManagerMessagesToolbarSettings : JsonObject
    {
        public string CreateFolder { get; set; }

        /// <summary>
        /// Upload here is a plain string label, unlike the Upload settings object of the dialog
        /// texts, and it goes under this map's "upload" key.
        /// </summary>
        public string Upload { get; set; }

        /// <summary>
        /// The sort texts come in three parts: SortDirection, plus separate texts for the ascending
        /// and descending choices. Each part is written only if it is set.
        /// </summary>
        public string SortDirection { get; set; }

        public string SortDirectionAsc { get; set; }

        public string SortDirectionDesc { get; set; }

        /// <summary>
        /// SortField and the five field-name texts that follow are independent, so NameField can be
        /// written without SortField being set.
        /// </summary>
        public string SortField { get; set; }

        public string NameField { get; set; }

        public string SizeField { get; set; }

        public string TypeField { get; set; }

        public string DateModifiedField { get; set; }

        public string DateCreatedField { get; set; }

        public string ListView { get; set; }

        public string GridView { get; set; }

        public string Search { get; set; }

        /// <summary>
        /// Details, DetailsChecked and DetailsUnchecked are three separate texts, and the checked
        /// and unchecked ones are not derived from Details.
        /// </summary>
        public string Details { get; set; }

        public string DetailsChecked { get; set; }

        public string DetailsUnchecked { get; set; }

        public string Delete { get; set; }

        public string Rename { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Example: with only CreateFolder and Rename set, the map holds exactly "createFolder"
            // and "rename".
            if (CreateFolder.HasValue())
            {
                json["createFolder"] = CreateFolder;
            }

            if (Upload.HasValue())
            {
                json["upload"] = Upload;
            }

            if (SortDirection.HasValue())
            {
                json["sortDirection"] = SortDirection;
            }

            if (SortDirectionAsc.HasValue())
            {
                json["sortDirectionAsc"] = SortDirectionAsc;
            }

            if (SortDirectionDesc.HasValue())
            {
                json["sortDirectionDesc"] = SortDirectionDesc;
            }

            if (SortField.HasValue())
            {
                json["sortField"] = SortField;
            }

            if (NameField.HasValue())
            {
                json["nameField"] = NameField;
            }

            if (SizeField.HasValue())
            {
                json["sizeField"] = SizeField;
            }

            if (TypeField.HasValue())
            {
                json["typeField"] = TypeField;
            }

            if (DateModifiedField.HasValue())
            {
                json["dateModifiedField"] = DateModifiedField;
            }

            if (DateCreatedField.HasValue())
            {
                json["dateCreatedField"] = DateCreatedField;
            }

            if (ListView.HasValue())
            {
                json["listView"] = ListView;
            }

            if (GridView.HasValue())
            {
                json["gridView"] = GridView;
            }

            if (Search.HasValue())
            {
                json["search"] = Search;
            }

            if (Details.HasValue())
            {
                json["details"] = Details;
            }

            if (DetailsChecked.HasValue())
            {
                json["detailsChecked"] = DetailsChecked;
            }

            if (DetailsUnchecked.HasValue())
            {
                json["detailsUnchecked"] = DetailsUnchecked;
            }

            if (Delete.HasValue())
            {
                json["delete"] = Delete;
            }

            if (Rename.HasValue())
            {
                json["rename"] = Rename;
            }
        }
    }
}
