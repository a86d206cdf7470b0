/*
 * Holds fourteen optional texts for the grid's filter menus and writes each one under its
 * camel-cased key when HasValue() holds. The properties are independent: no text is derived from
 * another, and nothing is written for the ones left out.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the grid's filter menus. Only the texts that are set are written; the client
    /// keeps its own for the rest.
    /// </summary>
    public class FilterableMessages : JsonObject
    {
        public string Info { get; set; }

        /// <summary>
        /// Filter is a plain string here and goes under the "filter" key.
        /// </summary>
        public string Filter { get; set; }

        public string Clear { get; set; }

        /// <summary>
        /// IsTrue and IsFalse are two separate texts, one for each boolean choice, and setting one
        /// does not set the other.
        /// </summary>
        public string IsTrue { get; set; }

        public string IsFalse { get; set; }

        /// <summary>
        /// And and Or are separate texts, written under "and" and "or" respectively.
        /// </summary>
        public string And { get; set; }

        public string Or { get; set; }

        public string SelectValue { get; set; }

        public string Operator { get; set; }

        public string Value { get; set; }

        public string Cancel { get; set; }

        public string Search { get; set; }

        public string CheckAll { get; set; }

        /// <summary>
        /// SelectedItemsFormat is stored as given, and no formatting is applied to it here.
        /// </summary>
        public string SelectedItemsFormat { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Example: with only Info and CheckAll passing HasValue(), the map holds just "info"
            // and "checkAll".
            if (Info.HasValue())
            {
                json["info"] = Info;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (Clear.HasValue())
            {
                json["clear"] = Clear;
            }

            if (IsTrue.HasValue())
            {
                json["isTrue"] = IsTrue;
            }

            if (IsFalse.HasValue())
            {
                json["isFalse"] = IsFalse;
            }

            if (And.HasValue())
            {
                json["and"] = And;
            }

            if (Or.HasValue())
            {
                json["or"] = Or;
            }

            if (SelectValue.HasValue())
            {
                json["selectValue"] = SelectValue;
            }

            if (Operator.HasValue())
            {
                json["operator"] = Operator;
            }

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            if (Search.HasValue())
            {
                json["search"] = Search;
            }

            if (CheckAll.HasValue())
            {
                json["checkAll"] = CheckAll;
            }

            if (SelectedItemsFormat.HasValue())
            {
                json["selectedItemsFormat"] = SelectedItemsFormat;
            }
        }
    }
}
