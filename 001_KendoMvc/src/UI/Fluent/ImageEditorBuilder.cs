namespace Kendo.Mvc.UI.Fluent
{
    public class ImageEditorBuilder : WidgetBuilderBase<ImageEditor, ImageEditorBuilder>, IHideObjectMembers
    {
        public ImageEditorBuilder(ImageEditor component)
            : base(component)
        {
        }
    }
}
