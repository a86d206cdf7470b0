namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsVertexStrokeSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Writes go directly to the vertex stroke settings held by the parent.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsVertexStrokeSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder(DiagramConnectionDefaultsEditablePointsVertexStrokeSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The vertex stroke color. When not set, the connection color is used.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // Leaving the colour null keeps the fallback to the connection colour.
            container.Color = value;
            
            return this;
        }
        
        /// <summary>
        /// The vertex stroke width in pixels.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // The width is stored as given, so a negative number is not rejected here.
            container.Width = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
