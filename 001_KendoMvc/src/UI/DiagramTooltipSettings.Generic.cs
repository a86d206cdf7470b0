/*
 * Builds the client option dictionary for a diagram tooltip from settings typed to the diagram's
 * shape and connection models. Serialize passes the work to the overridable SerializeSettings,
 * which writes only the options that have been given a value.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class DiagramTooltipSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class 
        where TConnectionModel : class
    {
        /// <summary>
        /// Derived classes change the output by overriding SerializeSettings, not this method.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
		
        public string ConnectionTemplateHandler { get; set; }	
        public string ShapeTemplateHandler { get; set; }	
        public double? Delay { get; set; }	
        public bool? Enabled { get; set; }	
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
		
        /// <summary>
        /// Serializes current DiagramTooltipSettings instance into Dictionary
        /// containing parameter name and value pairs ready for serialization.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is made on every call, so it comes back empty when no option is
            // set.
            var settings = new Dictionary<string, object>();
            
            if (ConnectionTemplateHandler.HasValue())
            {
                // The handler name is wrapped in a ClientHandlerDescriptor rather than stored as a
                // plain string.
                settings["connectionTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ConnectionTemplateHandler
                };
            }
            if (ShapeTemplateHandler.HasValue())
            {
                settings["shapeTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ShapeTemplateHandler
                };
            }
            // For example, Delay = 500 with only ShapeTemplateHandler set gives exactly the keys
            // shapeTemplate and delay.
            if (Delay.HasValue)
            {
                settings["delay"] = Delay;
            }
            return settings;
        }
    }
}
