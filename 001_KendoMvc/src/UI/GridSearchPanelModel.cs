/*
 * Pairs a name with an operator and turns both into a dictionary.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
	public class GridSearchPanelModel
	{
        public GridSearchPanelModel(string name, string expressionOperator = "")
		{
            Name = name;
            Operator = expressionOperator;
        }

    
        public string Name { get; set; }

		public string Operator { get; set; }

        public Dictionary<string, object> Serialize()
		{
			var settings = new Dictionary<string, object>();

			settings["name"] = Name;
			// Both keys are always written, even when Operator keeps its empty-string default.
			settings["operator"] = Operator;

			return settings;
		}
	}
}
