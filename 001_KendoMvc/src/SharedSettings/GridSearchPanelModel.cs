/*
 * Holds a search panel name and operator, both empty strings by default, and turns them into a
 * dictionary keyed "name" and "operator".
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.SharedSettings
{
    public class GridSearchPanelModel
    {
        public GridSearchPanelModel(string name = "", string expressionOperator = "")
        {
            Name = name;
            Operator = expressionOperator;
        }

        public string Name { get; set; }
        public string Operator { get; set; }

        /// <summary>
        /// Nothing is filtered here, so empty or null values are still written under their keys.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return new Dictionary<string, object>
            {
                ["name"] = Name,
                ["operator"] = Operator
            };
        }
    }
}
