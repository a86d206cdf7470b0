namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// A grid button rendered as a link to its Url.
    /// </summary>
    public class GridLinkButtonBuilder : GridButtonBuilderBase
    {
        protected override string ButtonTagName
        {
            get { return "a"; }
        }
    }
}
