namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Content Border.
    /// </summary>
    public class DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Writes go straight to this border settings object, which the caller owns and may share
        /// with other builders.
        /// </summary>
        private readonly DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionContentBorderSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel>" /> settings object.</param>
        public DiagramConnectionContentBorderSettingsBuilder(DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel> settings)
        {
            // Kept by reference, so later changes through this builder show up in the caller's
            // settings.
            container = settings;
        }

        /// <summary>
        /// Sets the border color.
        /// The color can be specified in the following formats: Hex standard (#f00, #ff0000); rgb/rgba (rgb(255,0,0), rgba(255,0,0,0.75)); hsl/hsla (hsl(0,100%,50%), hsla(0,100%,50%,0.75).
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // The colour string is stored without parsing; a value outside the listed formats is
            // not rejected here.
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the border width in pixels.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // No range check: zero or negative widths are stored as given.
            container.Width = value;
            return this;
        }

        /// <summary>
        /// Sets the dash type of the border.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentBorderSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // A later call overwrites the dash type set by an earlier one.
            container.DashType = value;
            return this;
        }
    }
}
