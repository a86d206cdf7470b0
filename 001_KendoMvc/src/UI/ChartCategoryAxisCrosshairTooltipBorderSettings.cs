/*
 * Holds the border color, dash type and width for a crosshair tooltip and turns them into a
 * dictionary that the tooltip settings nest under their border key. Each of the three settings
 * becomes a key only when set. A border with nothing assigned therefore yields an empty
 * dictionary, and the owner then leaves the border out.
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
        public class ChartCategoryAxisCrosshairTooltipBorderSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisCrosshairTooltipBorderSettings" />.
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
                /// Serializes the settings <see cref="ChartCategoryAxisCrosshairTooltipBorderSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    var result = new Dictionary<string, object>();
                    
                        // Color counts as set only when it is non-null and HasValue() returns
                        // true; a null value never reaches HasValue().
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                    // The dash type is written through its Serialize extension instead of as the
                    // raw enum; an unset DashType adds no key.
                    if (this.DashType.HasValue) {
                      result["dashType"] = this.DashType.Serialize();
                    }
                        // Width is written as the boxed double, so a width of 0 is still emitted;
                        // only null is skipped.
                        if (Width.HasValue)
                        {
                            result["width"] = Width;
                        }
                    
                    
                    return result;
                }
        }
}
