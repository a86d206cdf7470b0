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
        public class ChartAxisDefaultsTitlePaddingSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartAxisDefaultsTitlePaddingSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // ChartAxisDefaultsTitleSettings calls this for its Padding and adds "padding"
                    // only when the map has entries.
                    return SerializeSettings();
                }
                
                
                	/// <summary>
            	/// The bottom padding in pixels.
             	/// </summary>
            	public double? Bottom 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The left padding in pixels.
             	/// </summary>
            	public double? Left 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The right padding in pixels.
             	/// </summary>
            	public double? Right 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The top padding in pixels.
             	/// </summary>
            	public double? Top 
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
                /// Serializes the settings <see cref="ChartAxisDefaultsTitlePaddingSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // Keys are lower-case names written as literals, so renaming a property does
                    // not change them. For example, Top = 4 and Bottom = 4 give {"bottom": 4,
                    // "top": 4}.
                    var result = new Dictionary<string, object>();
                    
                        // Null means unset, while 0 is sent as an explicit padding. No range check
                        // is made.
                        if (Bottom.HasValue)
                        {
                            // The boxed value is a plain double, not a Nullable, because the value
                            // is known to be present.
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
