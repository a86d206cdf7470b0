namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsVertexFillSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The fill settings are shared with the parent vertex settings, so edits through this
        /// builder are visible there.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsVertexFillSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder(DiagramConnectionDefaultsEditablePointsVertexFillSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The vertex fill color. When not set, the connection color is used.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // When left unset, the connection colour fills the vertex, so only a colour set here
            // overrides it.
            container.Color = value;
            
            return this;
        }
        
        /// <summary>
        /// The endpoint fill opacity.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // The opacity is not clamped, so any double, including negatives, is stored.
            container.Opacity = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
