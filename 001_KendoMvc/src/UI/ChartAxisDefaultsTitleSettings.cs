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
        /// Represents the design-time configuration of the title style settings.
        /// </summary>
        public class ChartAxisDefaultsTitleSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartAxisDefaultsTitleSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // The output combines this class's own values with the nested border, margin
                    // and padding maps.
                    return SerializeSettings();
                }
                
                
                	/// <summary>
            	/// Sets the text background color. Accepts a valid CSS color string, including hex and rgb.
             	/// </summary>
            	public string Background 
                {
                	get; set;
                }
                
                
                    /// <summary>
            	/// The border settings of the title.
             	/// </summary>
            	public ChartAxisDefaultsTitleBorderSettings<T> Border { get; } = new ChartAxisDefaultsTitleBorderSettings<T>();
                    	/// <summary>
            	/// Sets the text color. Accepts a valid CSS color string, including hex and rgb.
             	/// </summary>
            	public string Color 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Sets the font style of the text. Accepts a valid CSS font value.
             	/// </summary>
            	public string Font 
                {
                	get; set;
                }
                
                
                    /// <summary>
            	/// The margin settings of the title.
             	/// </summary>
            	public ChartAxisDefaultsTitleMarginSettings<T> Margin { get; } = new ChartAxisDefaultsTitleMarginSettings<T>();
                    /// <summary>
            	/// The padding settings of the title.
             	/// </summary>
            	public ChartAxisDefaultsTitlePaddingSettings<T> Padding { get; } = new ChartAxisDefaultsTitlePaddingSettings<T>();
                    	/// <summary>
            	/// Sets the position of the title. By default it is positioned at the center of the axis.
            	/// The position can also be set to top or bottom.
            	///
            	/// The position is left when the axis is set to vertical.
            	///
             	/// </summary>
            	public string Position 
                {
                	// Position is passed as a raw string. Nothing here limits it to center, top,
                	// bottom or left.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The rotation angle of the title.
             	/// </summary>
            	public double? Rotation 
                {
                	// The angle is sent as given. No normalization into a range happens here.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The text of the title.
             	/// </summary>
            	public string Text 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// If set to <c>false</c> the title will be hidden.
             	/// </summary>
            	public bool? Visible 
                {
                	// There are three states: null omits the key, while false and true are both
                	// sent, so an explicit false stays distinct from unset.
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Controls the text visual function.
             	/// </summary>
            	public ClientHandlerDescriptor Visual
                {
                    // A null Visual is skipped. Otherwise the descriptor's HasValue decides
                    // whether "visual" is written.
                    get; set;
                }
                
                	/// <summary>
				/// The owner of this configuration object.
            	/// </summary>
                public Chart<T> Chart
               {
                    // SerializeSettings in this class does not read Chart.
                    get; set;
                }
                  
       
                /// <summary>
                /// Serializes the settings <see cref="ChartAxisDefaultsTitleSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // The nested settings objects are created with this instance and are get-only,
                    // so they are never null and need no checks. Each nested map is added only
                    // when it has at least one entry. An untouched title therefore serializes to
                    // an empty map, not to one holding empty "border", "margin" or "padding"
                    // objects.
                    var result = new Dictionary<string, object>();
                    
                        if (Background?.HasValue() ?? false)
                        {
                            result["background"] = Background;
                        }
                    
                    // Border, Margin and Padding cannot be replaced, so callers fill them in
                    // place.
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
                    
                    var margin = Margin.Serialize();
                    if (margin.Any())
                    {
                        result["margin"] = margin;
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
                    
                        if (Rotation.HasValue)
                        {
                            result["rotation"] = Rotation;
                        }
                    
                        // Text is treated like the style strings, so a null title text leaves the
                        // key out.
                        if (Text?.HasValue() ?? false)
                        {
                            result["text"] = Text;
                        }
                    
                        if (Visible.HasValue)
                        {
                            result["visible"] = Visible;
                        }
                    
                        if (Visual?.HasValue() ?? false)
                        {
                            result["visual"] = Visual;
                        }
                    return result;
                }
        }
}
