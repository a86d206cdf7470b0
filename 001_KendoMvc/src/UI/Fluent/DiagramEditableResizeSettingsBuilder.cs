/*
 * Fluent builder for shape resizing. Enabled and Offset write scalars into the resize settings.
 * Handles wraps the nested Handles object in a handles builder and runs the caller's lambda on it
 * immediately. The settings object comes from the parent editable builder, so every change lands
 * there.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the resizing of shapes; Enabled(false) writes "resize": false.
    /// </summary>
    public class DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The resize settings, held by reference.
        /// </summary>
        private readonly DiagramEditableResizeSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeSettingsBuilder(DiagramEditableResizeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel> Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            // Stored as given; this builder does not check its sign or range.
            container.Offset = value;
            return this;
        }

        public DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel> Handles(Action<DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda runs once against container.Handles; the handles settings are edited even
            // if Enabled(false) was also called.
            configurator(new DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel>(container.Handles));
            return this;
        }
    }
}
