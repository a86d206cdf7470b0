/*
 * Configures a diagram connection's midpoint settings by writing each chained call into one
 * settings object and returning the same builder. Fill and Stroke create a child builder over the
 * container's own Fill or Stroke member and pass it to the caller's delegate. That delegate runs
 * at once, so its setters change the nested member before the method returns. Radius writes its
 * value straight into the container.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for configuring <see  cref="DiagramConnectionDefaultsEditablePointsMidpointSettings" />.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Every setter below writes through this one reference, which is assigned once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditablePointsMidpointSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The config item.</param>
          public DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder(DiagramConnectionDefaultsEditablePointsMidpointSettings settings)
        {
            container = settings;
        }
        
        /// <summary>
        /// The midpoint fill settings.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator is invoked synchronously here, and a null configurator throws
            // NullReferenceException.
            configurator(new DiagramConnectionDefaultsEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            
            // Returning this allows chains such as Fill(f => f.Opacity(0.5)).Radius(4), which
            // apply to the same container.
            return this;
        }
        
        /// <summary>
        /// The midpoint stroke settings.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // This works like Fill but targets the container's Stroke member, so its color and
            // width are set through the child builder.
            configurator(new DiagramConnectionDefaultsEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            
            return this;
        }
        
        /// <summary>
        /// The midpoint radius in pixels.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            // The value is stored exactly as given, because this builder performs no range check.
            container.Radius = value;
            
            return this;
        }

    }
}

#pragma warning restore 1591
