namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsVertexSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Fill and Stroke builders are created over sub-objects of this container and edit them in
        /// place.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsVertexSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder(DiagramConnectionDefaultsEditablePointsVertexSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The vertex fill settings.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // A new builder is made on each call, but it wraps the same Fill object each time.
            configurator(new DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            
            return this;
        }
        
        /// <summary>
        /// The vertex stroke settings.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Endpoint and routing point markers share these stroke settings, since both are set
            // through Vertex.
            configurator(new DiagramConnectionDefaultsEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            
            return this;
        }
        
        /// <summary>
        /// The radius of the endpoint and routing point markers in pixels.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            // This one radius applies to both endpoint and routing point markers.
            container.Radius = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
