/*
 * Lets view code set the four margins of a tree list's PDF export through chained calls. Each
 * method writes one side straight onto the settings object given to the constructor and returns
 * the same builder. Values go in unchecked, and calling the same side twice keeps the later value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class TreeListPdfMarginSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListPdfMarginSettings<T> container;

        public TreeListPdfMarginSettingsBuilder(TreeListPdfMarginSettings<T> settings)
        {
            container = settings;
        }

        public TreeListPdfMarginSettingsBuilder<T> Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        public TreeListPdfMarginSettingsBuilder<T> Left(double value)
        {
            container.Left = value;

            return this;
        }

        public TreeListPdfMarginSettingsBuilder<T> Right(double value)
        {
            container.Right = value;

            return this;
        }

        public TreeListPdfMarginSettingsBuilder<T> Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
