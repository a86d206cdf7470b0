/*
 * Holds the search panel's field list and converts it to a dictionary with a fields array, leaving
 * the key out when the list is empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class GridSearchSettings<T> where T : class
    {
        public GridSearchSettings()
        {
            Fields = new List<GridSearchPanelModel>();
        }

        public Grid<T> Grid { get; set; }

        internal virtual Dictionary<string, object> ToJson()
        {
            var json = new Dictionary<string, object>();

                    
                
                if (Fields.Any())
                {
                    var fields = new List<object>();                                    
                    // A field with an operator becomes its full serialized object and one without
                    // becomes just its name, so the array can mix both forms in list order.
                    for (var i = 0; i < Fields.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(Fields[i].Operator))
                        {
                            fields.Add(Fields[i].Serialize());
                        }
                        else
                        {
                            fields.Add(Fields[i].Name);
                        }
                    }
                    json["fields"] = fields;
                }

             
            

            return json;
   

        }

         public List<GridSearchPanelModel> Fields { get; set; }


    }
}
