namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This container is the parent of the Vertex and Midpoint settings, which are reached
        /// through its properties.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsSettingsBuilder(DiagramConnectionDefaultsEditablePointsSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The snap distance in pixels for point dragging. When not set, or set to zero, snapping is disabled.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Snap(double value)
        {
            // Zero is stored like any other number; per the summary, zero turns snapping off, for
            // example Snap(0) disables it and Snap(10) snaps within ten pixels.
            container.Snap = value;
            
            return this;
        }
        
        /// <summary>
        /// The configuration of the individual endpoint and routing point markers.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Vertex(Action<DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator is called at once against container.Vertex, so that object must
            // already exist or the nested builder gets null.
            configurator(new DiagramConnectionDefaultsEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel>(container.Vertex));
            
            return this;
        }

        /// <summary>
        /// The configuration of the midpoint markers between adjacent route points (inserts a new routing point on click).
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Midpoint(Action<DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // As with Vertex, the midpoint settings are edited in place, and repeat calls add to
            // earlier changes rather than replace them.
            configurator(new DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel>(container.Midpoint));
            
            return this;
        }

    }
}

#pragma warning restore 1591
