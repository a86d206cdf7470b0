namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One container of the StackLayout; its template is rendered in place.
    /// </summary>
    public class StackLayoutContainer
    {
        public StackLayoutContainer()
        {
            Template = new HtmlTemplate();
        }

        public HtmlTemplate Template { get; private set; }
    }
}
