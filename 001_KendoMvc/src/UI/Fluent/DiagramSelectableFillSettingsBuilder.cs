/*
 * Lets Razor code set the color and opacity of a diagram selection fill by writing into a settings
 * object handed in from outside. Each setter returns the same builder, so calls can be chained.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramSelectableFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This is the builder's only state. Every setter writes here, so a second call to the same
        /// method replaces the first value.
        /// </summary>
        private readonly DiagramSelectableFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramSelectableFillSettingsBuilder(DiagramSelectableFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramSelectableFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramSelectableFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}

#pragma warning restore 1591
