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
        /// Represents the design-time configuration of the Kendo UI Chart cartesian axis plotbands.
        /// </summary>
        public class ChartAxisDefaultsSettingsPlotBand<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartAxisDefaultsSettingsPlotBand" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // Public entry point. Subclasses change the output by overriding
                    // SerializeSettings, not this method.
                    return SerializeSettings();
                }
                
                
                	/// <summary>
            	/// Sets the color of the plotband. Accepts a valid CSS color string, including hex and rgb.
             	/// </summary>
            	public string Color 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Defines the start of the plotBand.
             	/// </summary>
            	public double? From 
                {
                	// From and To are passed on as given. Nothing here checks that From is below
                	// To, or that either lies within the axis range.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Sets the opacity of the fill,
             	/// </summary>
            	public double? Opacity 
                {
                	// No range check is made, so a value outside 0 to 1 reaches the client
                	// unchanged.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Defines the end of the plotBand.
             	/// </summary>
            	public double? To 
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
                /// Serializes the settings <see cref="ChartAxisDefaultsSettingsPlotBand" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // Only set values become keys, so an untouched band serializes to an empty
                    // map. A set zero is kept: From = 0 yields "from" = 0, because only null is
                    // skipped.
                    var result = new Dictionary<string, object>();
                    
                        // A null Color is skipped. For other strings the HasValue extension
                        // decides.
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                        if (From.HasValue)
                        {
                            result["from"] = From;
                        }
                    
                        if (Opacity.HasValue)
                        {
                            result["opacity"] = Opacity;
                        }
                    
                        if (To.HasValue)
                        {
                            result["to"] = To;
                        }
                    
                    
                    return result;
                }
        }
}
