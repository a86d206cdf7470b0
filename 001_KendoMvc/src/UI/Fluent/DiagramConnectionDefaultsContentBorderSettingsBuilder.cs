using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Content Border.
    /// </summary>
    public class DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Border defaults are written in place on this object owned by the content defaults.
        /// </summary>
        private readonly DiagramConnectionDefaultsContentBorderSettings container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionDefaultsContentBorderSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionDefaultsContentBorderSettings" /> settings object.</param>
        public DiagramConnectionDefaultsContentBorderSettingsBuilder(DiagramConnectionDefaultsContentBorderSettings settings)
        {
            // Kept by reference; each setter changes the caller's border object directly.
            container = settings;
        }

        /// <summary>
        /// Sets the border color.
        /// The color can be specified in the following formats: Hex standard (#f00, #ff0000); rgb/rgba (rgb(255,0,0), rgba(255,0,0,0.75)); hsl/hsla (hsl(0,100%,50%), hsla(0,100%,50%,0.75).
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // The colour string is stored unparsed; this method does not validate the format.
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the border width in pixels.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // No range check, so zero or negative widths pass through unchanged.
            container.Width = value;
            return this;
        }

        /// <summary>
        /// Sets the dash type of the border.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentBorderSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // The last call wins when dash type is set more than once.
            container.DashType = value;
            return this;
        }
    }
}
