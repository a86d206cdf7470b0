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
        /// Represents the design-time configuration of the title style settings.
        /// </summary>
        public class ChartAxisDefaultsTitleBorderSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartAxisDefaultsTitleBorderSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    return SerializeSettings();
                }
                
                
                	/// <summary>
            	/// Sets the border color of the element. Accepts a valid CSS color string, including hex and rgb.
             	/// </summary>
            	public string Color 
                {
                	get; set;
                }
                
                
            	/// <summary>
            	/// Unlike the other members, DashType is written through its own Serialize
            	/// extension rather than stored as the enum value itself.
            	/// </summary>
            	public ChartDashType? DashType 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// Sets the width of the title border in pixels.
             	/// </summary>
            	public double? Width 
                {
                	// A width of 0 counts as set and is emitted. Only null leaves the key out.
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
                /// Serializes the settings <see cref="ChartAxisDefaultsTitleBorderSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // An empty result tells ChartAxisDefaultsTitleSettings to leave out the
                    // "border" key altogether.
                    var result = new Dictionary<string, object>();
                    
                        if (Color?.HasValue() ?? false)
                        {
                            result["color"] = Color;
                        }
                    
                    // The HasValue guard ensures the Serialize extension is only called on a set
                    // value.
                    if (this.DashType.HasValue) {
                      result["dashType"] = this.DashType.Serialize();
                    }
                        if (Width.HasValue)
                        {
                            result["width"] = Width;
                        }
                    
                    
                    return result;
                }
        }
}
