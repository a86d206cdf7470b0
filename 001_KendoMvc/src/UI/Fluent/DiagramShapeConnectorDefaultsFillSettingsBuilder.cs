/*
 * Sets the color and opacity of the default connector fill on the settings object given to the
 * constructor. All chained calls act on that one object.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramShapeConnectorDefaultsFillSettings container;

        public DiagramShapeConnectorDefaultsFillSettingsBuilder(DiagramShapeConnectorDefaultsFillSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// No range check is done here. Any limits on opacity are left to whatever reads the
        /// settings.
        /// </summary>
        public DiagramShapeConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}

#pragma warning restore 1591
