/*
 * Holds a search panel's name and operator and writes them out as a dictionary keyed "name" and
 * "operator".
 */
namespace Kendo.Mvc.UI.Grid.Settings
{
    using System.Collections.Generic;

    public class GridSearchPanelModel
    {
        public GridSearchPanelModel(
            string name,
            string expressionOperator = "")
        {
            Name = name;
            Operator = expressionOperator;
        }


        public string Name { get; set; }

        public string Operator { get; set; }

        /// <summary>
        /// Each call builds a new dictionary, copying values as-is, including null or empty.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            settings["name"] = Name;
            settings["operator"] = Operator;
            
            return settings;
        }
    }
}
