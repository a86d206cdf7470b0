/*
 * Holds the border color, dash type and width drawn around category-axis labels and turns them
 * into a dictionary for the client chart. It mirrors the tooltip border settings:
 * SerializeSettings adds a key for each assigned value and returns an empty dictionary when none
 * are set. Chart is kept but not read.
 */
using System.Collections.Generic;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;

        /// <summary>
        /// Represents the design-time configuration of the axis labels border.
        /// </summary>
        public class ChartCategoryAxisLabelsBorderSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisLabelsBorderSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    return SerializeSettings();
                }
                
                
            	public string Color 
                {
                	get; set;
                }
                
                
            	public ChartDashType? DashType 
                {
                	get; set;
                }
                
                
            	public double? Width 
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
                /// Serializes the settings <see cref="ChartCategoryAxisLabelsBorderSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    var result = new Dictionary<string, object>();
                    
                        // A null Color is skipped through ?. and ?? false before HasValue() runs.
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                    // DashType is converted through Serialize before it is stored; with no value
                    // the dashType key is absent.
                    if (this.DashType.HasValue) {
                      result["dashType"] = this.DashType.Serialize();
                    }
                        // A Width of 0 is still sent, because the test is HasValue and not a check
                        // for a positive value.
                        if (Width.HasValue)
                        {
                            result["width"] = Width;
                        }
                    
                    
                    // An empty result is valid and is returned as is, not as null.
                    return result;
                }
        }
}
