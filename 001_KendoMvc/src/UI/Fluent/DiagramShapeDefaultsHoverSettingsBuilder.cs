/*
 * Sets the hover look shared by the shapes; both Fill overloads write into the same
 * DiagramShapeDefaultsHoverSettings, held by reference, and return this builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default look of a shape under the pointer; Fill(string) writes the color alone.
    /// </summary>
    public class DiagramShapeDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsHoverSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsHoverSettingsBuilder(DiagramShapeDefaultsHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            container.FillValue = value;
            return this;
        }

        /// <summary>
        /// Runs the delegate at once over container.Fill, a member separate from FillValue, so the
        /// string form and this form do not clear each other.
        /// </summary>
        public DiagramShapeDefaultsHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramShapeDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }
    }
}
