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
        public class ChartAxisDefaultsTitleMarginSettings<T> 
            where T : class
        {   
                
                /// <summary>
                /// Serializes the <see cref="ChartAxisDefaultsTitleMarginSettings" />.
                /// </summary>
                public Dictionary<string, object> Serialize()
                {
                    // ChartAxisDefaultsTitleSettings calls this for its Margin. An empty map there
                    // means no "margin" key is written.
                    return SerializeSettings();
                }
                
                
                	/// <summary>
            	/// The bottom margin in pixels.
             	/// </summary>
            	public double? Bottom 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The left margin in pixels.
             	/// </summary>
            	public double? Left 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The right margin in pixels.
             	/// </summary>
            	public double? Right 
                {
                	get; set;
                }
                
                
                    	/// <summary>
            	/// The top margin in pixels.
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
                /// Serializes the settings <see cref="ChartAxisDefaultsTitleMarginSettings" />.
                /// </summary>
                protected virtual Dictionary<string, object> SerializeSettings()
                {
                    // Each side is independent. Setting only Left = 5 yields the one-entry map
                    // {"left": 5}, and the other sides are absent rather than sent as 0.
                    var result = new Dictionary<string, object>();
                    
                        // Only null is skipped, so a margin of 0 is still sent. Negative values
                        // are not rejected here.
                        if (Bottom.HasValue)
                        {
                            // Boxing a double? that holds a value stores a plain double, so the
                            // map never holds a boxed null.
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
