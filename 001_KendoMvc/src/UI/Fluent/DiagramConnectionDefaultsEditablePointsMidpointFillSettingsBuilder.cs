namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsMidpointFillSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Every setter writes straight into this settings object, so changes land in the instance
        /// the caller passed in rather than in a copy.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsMidpointFillSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder(DiagramConnectionDefaultsEditablePointsMidpointFillSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The midpoint fill color. When not set, the connection color is used.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // The string is stored as given, with no check that it is a valid colour, so null or
            // empty passes through unchanged.
            container.Color = value;
            
            // Returning this lets calls chain, for example Color("red").Opacity(0.5) on one
            // builder.
            return this;
        }
        
        /// <summary>
        /// The midpoint fill opacity.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // No range check is made here, so a value outside zero to one is stored as it stands.
            container.Opacity = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
