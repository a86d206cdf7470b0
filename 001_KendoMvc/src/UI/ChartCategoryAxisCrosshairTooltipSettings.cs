/*
 * Holds the crosshair tooltip's look and content and turns them into the dictionary that the
 * crosshair nests under its tooltip key. SerializeSettings adds each plain value only when set and
 * folds in the border and padding dictionaries only when they have entries. It also picks one
 * template source by precedence. It is the one class here that reads Chart: building a template
 * from TemplateId needs Chart.IdPrefix, so Chart must be set before Serialize whenever TemplateId
 * is given.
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
        /// Represents the design-time configuration of the Kendo UI Chart cartesian axis crosshair tooltips.
        /// </summary>
        public class ChartCategoryAxisCrosshairTooltipSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartCategoryAxisCrosshairTooltipSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    return SerializeSettings();
                }
                
                
            	public string Background 
                {
                	get; set;
                }
                
                
                    /// <summary>
            	/// The border settings of the tooltip.
             	/// </summary>
            	public ChartCategoryAxisCrosshairTooltipBorderSettings<T> Border { get; } = new ChartCategoryAxisCrosshairTooltipBorderSettings<T>();
            	public string Color 
                {
                	get; set;
                }
                
                
            	public string Font 
                {
                	get; set;
                }
                
                
            	public string Format 
                {
                	get; set;
                }
                
                
                    /// <summary>
            	/// The padding settings of the tooltip.
             	/// </summary>
            	public ChartCategoryAxisCrosshairTooltipPaddingSettings<T> Padding { get; } = new ChartCategoryAxisCrosshairTooltipPaddingSettings<T>();
            	public string Position 
                {
                	get; set;
                }
                
                
            	public string Template 
                {
                	get; set;
                }
                
            	/// <summary>
            	/// TemplateId and TemplateHandler are alternatives to Template; when more than one
            	/// is set, only the first of TemplateId, TemplateHandler and Template, in that
            	/// order, is serialized.
            	/// </summary>
            	public string TemplateId { 
                        get; set;
                }
            	public string TemplateHandler 
                {
                	get; set;
                }
                
                
            	public bool? Visible 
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
                /// Serializes the settings <see cref="ChartCategoryAxisCrosshairTooltipSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    var result = new Dictionary<string, object>();
                    
                        if (Background?.HasValue() ?? false)
                        {
                            result["background"] = Background;
                        }
                    
                    // Border and Padding are get-only and created with the instance, so they are
                    // never null; their dictionaries are nested only when non-empty, which keeps
                    // untouched sub-settings out of the output.
                    var border = Border.Serialize();
                    if (border.Any())
                    {
                        result["border"] = border;
                    }
                    
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                        if (Font?.HasValue() ?? false)
                        {
                            result["font"] = Font;
                        }
                    
                        if (Format?.HasValue() ?? false)
                        {
                            result["format"] = Format;
                        }
                    
                    var padding = Padding.Serialize();
                    if (padding.Any())
                    {
                        result["padding"] = padding;
                    }
                    
                        if (Position?.HasValue() ?? false)
                        {
                            result["position"] = Position;
                        }
                    
                    // string.IsNullOrEmpty treats null and the empty string as unset, so a
                    // whitespace-only id still takes this branch and shuts out the other two.
                    if (!string.IsNullOrEmpty(TemplateId))
                    {
                      // Instead of template text, a ClientHandlerDescriptor carries as its
                      // HandlerName the expression jQuery('<IdPrefix>tip').html() for TemplateId
                      // "tip", which reads the HTML of the element matched by that selector; a
                      // null Chart throws a NullReferenceException on this line.
                      result["template"] = new ClientHandlerDescriptor
                      {
                        HandlerName = $"jQuery('{Chart.IdPrefix}{TemplateId}').html()"
                      };
                    }
                    else if (!string.IsNullOrEmpty(TemplateHandler))
                    {
                      // TemplateHandler is wrapped unchanged as the handler name and is used only
                      // when TemplateId is null or empty.
                      result["template"] = new ClientHandlerDescriptor
                      {
                        HandlerName = TemplateHandler
                      };
                    }
                    else if (!string.IsNullOrEmpty(Template))
                    {
                      // Plain Template text is written as a string, and only when neither
                      // TemplateId nor TemplateHandler is set.
                      result["template"] = Template;
                    }
                    
                        // A Visible of false is written as false; an unset Visible leaves the key
                        // out.
                        if (Visible.HasValue)
                        {
                            result["visible"] = Visible;
                        }
                    
                    
                    return result;
                }
        }
}
