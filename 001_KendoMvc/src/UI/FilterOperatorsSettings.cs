/*
 * Groups the operator settings for four field types (string, number, date and boolean) and
 * serializes them as one nested object. The constructor creates every group up front. Serialize
 * asks each group for its JSON and keeps only the groups that produced entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class FilterOperatorsSettings : JsonObject
    {
        /// <summary>
        /// Creating all four groups here is what lets Serialize call ToJson on them without null
        /// checks.
        /// </summary>
        public FilterOperatorsSettings()
        {
            Boolean = new FilterOperatorsBooleanSettings();
            Date = new FilterOperatorsDateSettings();
            Number = new FilterOperatorsNumberSettings();
            String = new FilterOperatorsStringSettings();
        }

        /// <summary>
        /// Specifies the available string operators.
        /// </summary>
        public FilterOperatorsStringSettings String
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the available number operators.
        /// </summary>
        public FilterOperatorsNumberSettings Number
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the available date operators.
        /// </summary>
        public FilterOperatorsDateSettings Date
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the available boolean operators.
        /// </summary>
        public FilterOperatorsBooleanSettings Boolean
        {
            get;
            set;
        }

        /// <summary>
        /// Groups are emitted in the order string, number, date, boolean, under lowercase keys. If
        /// only Number.ToJson() returns an entry such as eq: Equals, the result is just number: {
        /// eq: Equals }, and the other three keys are absent.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            var stringOperators = String.ToJson();
            if (stringOperators.Any())
            {
                json["string"] = stringOperators;
            }

            var numberOperators = Number.ToJson();
            if (numberOperators.Any())
            {
                json["number"] = numberOperators;
            }

            var dateOperators = Date.ToJson();
            if (dateOperators.Any())
            {
                json["date"] = dateOperators;
            }

            var booleanOperators = Boolean.ToJson();
            if (booleanOperators.Any())
            {
                json["boolean"] = booleanOperators;
            }            
        }
    }
}
