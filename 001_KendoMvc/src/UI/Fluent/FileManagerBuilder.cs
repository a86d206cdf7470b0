namespace Kendo.Mvc.UI.Fluent
{
    public class FileManagerBuilder : WidgetBuilderBase<FileManager, FileManagerBuilder>, IHideObjectMembers
    {
        public FileManagerBuilder(FileManager component)
            : base(component)
        {
        }
    }
}
