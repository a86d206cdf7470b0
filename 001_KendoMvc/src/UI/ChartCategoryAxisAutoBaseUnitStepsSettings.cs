using System.Collections.Generic;
using System.Linq;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;

        /// <summary>
        /// Represents the design-time configuration of the Kendo UI Chart CartesianAxisAutoBaseUnitSteps settings.
        /// </summary>
        public class ChartCategoryAxisAutoBaseUnitStepsSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisAutoBaseUnitStepsSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // Each time unit maps to its own array, and units left unset are absent from
                    // the result.
                    return SerializeSettings();
                }
                
                
                    	/// <summary>
            	/// The allowed step values for milliseconds.
             	/// </summary>
            	public int[] Milliseconds 
                {
                	// Arrays are stored as given. No sorting, de-duplication or check for positive
                	// values is done here.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for seconds.
             	/// </summary>
            	public int[] Seconds 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for minutes.
             	/// </summary>
            	public int[] Minutes 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for hours.
             	/// </summary>
            	public int[] Hours 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for days.
             	/// </summary>
            	public int[] Days 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for weeks.
             	/// </summary>
            	public int[] Weeks 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for months.
             	/// </summary>
            	public int[] Months 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The allowed step values for years.
             	/// </summary>
            	public int[] Years 
                {
                	get; set;
                }
                
                
                	/// <summary>
				/// The owner of this configuration object.
            	/// </summary>
                public Chart<T> Chart
               {
                    get; set;
                }
                  
       
                /// <summary>
                /// Serializes the settings <see cref="ChartCategoryAxisAutoBaseUnitStepsSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // Null and empty arrays are both left out. Days = new int[0] yields no "days"
                    // key, while Days = { 1, 2, 3 } yields "days" holding that array.
                    var result = new Dictionary<string, object>();
                    
                        // ?.Any() ?? false turns a null array into false, so an unset unit raises
                        // no exception.
                        if (Milliseconds?.Any() ?? false)
                        {
                            // The map holds the same array instance, not a copy. Changing the
                            // array before the map is written out therefore changes the output.
                            result["milliseconds"] = Milliseconds;
                        }
                    
                        if (Seconds?.Any() ?? false)
                        {
                            result["seconds"] = Seconds;
                        }
                    
                        if (Minutes?.Any() ?? false)
                        {
                            result["minutes"] = Minutes;
                        }
                    
                        if (Hours?.Any() ?? false)
                        {
                            result["hours"] = Hours;
                        }
                    
                        if (Days?.Any() ?? false)
                        {
                            result["days"] = Days;
                        }
                    
                        if (Weeks?.Any() ?? false)
                        {
                            result["weeks"] = Weeks;
                        }
                    
                        if (Months?.Any() ?? false)
                        {
                            result["months"] = Months;
                        }
                    
                        if (Years?.Any() ?? false)
                        {
                            result["years"] = Years;
                        }
                    
                    return result;
                }
        }
}
