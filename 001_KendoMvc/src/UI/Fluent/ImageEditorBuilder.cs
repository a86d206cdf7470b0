using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of an image editor: its image, size, toolbar, save options and texts.
    /// </summary>
    public class ImageEditorBuilder : WidgetBuilderBase<ImageEditor, ImageEditorBuilder>, IHideObjectMembers
    {
        public ImageEditorBuilder(ImageEditor component)
            : base(component)
        {
        }

        public ImageEditorBuilder ImageUrl(string value)
        {
            Component.ImageUrl = value;

            return this;
        }

        public ImageEditorBuilder Width(string value)
        {
            Component.Width = value;

            return this;
        }

        public ImageEditorBuilder Height(string value)
        {
            Component.Height = value;

            return this;
        }

        /// <summary>
        /// Sets the texts of the editor on its messages settings.
        /// </summary>
        public ImageEditorBuilder Messages(Action<ImageEditorMessagesSettings> configurator)
        {
            configurator(Component.Messages);

            return this;
        }

        public ImageEditorBuilder SaveAs(Action<ImageEditorSaveAsSettings> configurator)
        {
            configurator(Component.SaveAs);

            return this;
        }

        /// <summary>
        /// Sets the toolbar's items, overflow and handlers on its settings.
        /// </summary>
        public ImageEditorBuilder Toolbar(Action<ImageEditorToolbarSettings> configurator)
        {
            configurator(Component.Toolbar);

            return this;
        }

        /// <summary>
        /// Switches the toolbar off (or on again).
        /// </summary>
        public ImageEditorBuilder Toolbar(bool enabled)
        {
            Component.Toolbar.Enabled = enabled;

            return this;
        }
    }
}
