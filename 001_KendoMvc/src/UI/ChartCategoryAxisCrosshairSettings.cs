/*
 * Holds the settings for a category-axis crosshair and turns them into a dictionary of camel-case
 * keys for the client chart. Serialize defers to the virtual SerializeSettings, which adds a key
 * only for values that were set. It folds in the nested tooltip dictionary only when that
 * dictionary has entries, so an untouched crosshair serializes to an empty dictionary.
 */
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
        /// Represents the design-time configuration of the Kendo UI Chart cartesian axis crosshairs.
        /// </summary>
        public class ChartCategoryAxisCrosshairSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisCrosshairSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // Subclasses change the output by overriding SerializeSettings; this public
                    // entry point just returns its result.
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
                
                
                    /// <summary>
            	/// The tooltip settings of the crosshair.
             	/// </summary>
            	public ChartCategoryAxisCrosshairTooltipSettings<T> Tooltip { get; } = new ChartCategoryAxisCrosshairTooltipSettings<T>();
            	public double? Opacity 
                {
                	get; set;
                }
                
                
            	public bool? Visible 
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
                /// Serializes the settings <see cref="ChartCategoryAxisCrosshairSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    var result = new Dictionary<string, object>();
                    
                        // A null Color short-circuits through ?. to null, and ?? false turns that
                        // into false, so a null Color is skipped without calling HasValue().
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                    // DashType is stored through Serialize rather than as the raw enum, so the
                    // client gets the converted value; a null DashType leaves the key out.
                    if (this.DashType.HasValue) {
                      result["dashType"] = this.DashType.Serialize();
                    }
                        if (Opacity.HasValue)
                        {
                            result["opacity"] = Opacity;
                        }
                    
                    // Tooltip is created with this object and has no setter, so it is never null
                    // here; when nothing on it was set its dictionary is empty and the tooltip key
                    // is omitted.
                    var tooltip = Tooltip.Serialize();
                    if (tooltip.Any())
                    {
                        result["tooltip"] = tooltip;
                    }
                    
                        // Visible is nullable, so an explicit false is still written; only an
                        // unset value drops the key.
                        if (Visible.HasValue)
                        {
                            result["visible"] = Visible;
                        }
                    
                        if (Width.HasValue)
                        {
                            result["width"] = Width;
                        }
                    
                    
                    return result;
                }
        }
}
