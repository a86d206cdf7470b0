namespace Kendo.Mvc.UI.Grid.Html
{
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// The toolbar's columns button, a plain button element.
    /// </summary>
    public class GridColumnsButtonBuilder : GridButtonBuilderBase
    {
        protected override string ButtonTagName
        {
            get { return "button"; }
        }
    }
}
