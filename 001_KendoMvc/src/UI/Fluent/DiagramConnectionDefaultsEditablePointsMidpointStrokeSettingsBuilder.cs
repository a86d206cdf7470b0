namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This builder only writes to the stroke settings it was given and keeps no state of its
        /// own.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder(DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The midpoint stroke color. When not set, the connection color is used.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // A null value is stored as is, which leaves the colour unset so the connection colour
            // is used.
            container.Color = value;
            
            return this;
        }
        
        /// <summary>
        /// The midpoint stroke width in pixels.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // The width is stored in pixels with no lower bound checked here.
            container.Width = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
