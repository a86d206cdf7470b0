/*
 * Holds the four padding sides of a crosshair tooltip and turns them into a dictionary that the
 * tooltip settings nest under their padding key. The sides are independent and each is written
 * only when assigned. Setting just Top to 4 gives a dictionary with the single entry top = 4, and
 * setting none gives an empty one that the owner drops.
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
        /// Represents the design-time configuration of the Kendo UI Chart cartesian axis crosshairs.
        /// </summary>
        public class ChartCategoryAxisCrosshairTooltipPaddingSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisCrosshairTooltipPaddingSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // Returns whatever the virtual SerializeSettings builds, so a subclass can add
                    // or change keys there.
                    return SerializeSettings();
                }
                
                
            	public double? Bottom 
                {
                	get; set;
                }
                
                
            	public double? Left 
                {
                	get; set;
                }
                
                
            	public double? Right 
                {
                	get; set;
                }
                
                
            	public double? Top 
                {
                	get; set;
                }
                
                
                	/// <summary>
				/// The owner of this configuration object.
            	/// </summary>
                public Chart<T> Chart
               {
                    // Nothing in this class reads Chart; serialization works whether or not it is
                    // set.
                    get; set;
                }
                  
       
                /// <summary>
                /// Serializes the settings <see cref="ChartCategoryAxisCrosshairTooltipPaddingSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // A fresh dictionary is built on each call, so changes a caller makes to one
                    // returned result do not carry into the next.
                    var result = new Dictionary<string, object>();
                    
                        // Each side is tested with HasValue rather than for a non-zero value, so
                        // an explicit 0 padding is still sent; only null sides are left out.
                        if (Bottom.HasValue)
                        {
                            result["bottom"] = Bottom;
                        }
                    
                        if (Left.HasValue)
                        {
                            result["left"] = Left;
                        }
                    
                        if (Right.HasValue)
                        {
                            result["right"] = Right;
                        }
                    
                        if (Top.HasValue)
                        {
                            result["top"] = Top;
                        }
                    
                    
                    return result;
                }
        }
}
