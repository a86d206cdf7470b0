/*
 * Maps the column and row resizing flags to a dictionary whose columns and rows keys are set to
 * true only when enabled, so with both off the result is empty.
 */
using System.Collections.Generic;


namespace Kendo.Mvc.UI
{
    public class GridResizableSettings
    {
        public bool Enabled
        {
            get;
            set;
        }
        
        public bool Rows
        {
            get;
            set;
        }


        public IDictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Enabled)
            {
                settings["columns"] = true;
            }

            if (Rows)
            {
                settings["rows"] = true;
            }
            
            return settings;
        }
    }
}
