/*
 * Fills the handle settings of a selected connection in place. The fill can be set as a plain
 * string, stored in FillValue, or through a nested builder over the Fill object. These are
 * separate members, so setting one does not reset the other. Stroke is set only through a nested
 * builder, and width and height are stored as given.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default handles of a selected connection; Fill(string) writes the color alone.
    /// </summary>
    public class DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsSelectionHandlesSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder(DiagramConnectionDefaultsSelectionHandlesSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            container.FillValue = value;
            return this;
        }

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionDefaultsSelectionHandlesFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator runs during this call; a null configurator throws
            // NullReferenceException.
            configurator(new DiagramConnectionDefaultsSelectionHandlesFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionDefaultsSelectionHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsSelectionHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // There is no check on zero or negative sizes. Width and Height are independent, so
            // setting one keeps the other's current value.
            container.Width = value;
            return this;
        }

        public DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            container.Height = value;
            return this;
        }
    }
}
