/*
 * Builds the ListView markup: an outer div wrapping one element that carries the list view's id
 * and HTML attributes.
 */
namespace Kendo.Mvc.UI
{
    public class ListViewHtmlBuilder<T> where T : class
    {
        private readonly ListView<T> listView;
        public ListViewHtmlBuilder(ListView<T> listView)
        {
            this.listView = listView;
        }

        public IHtmlNode Build()
        {
            var wrapper = new HtmlElement("div");

            var tagName = listView.TagName;

            // Null or empty TagName falls back to div; TagName "ul" gives a div holding a ul.
            if (string.IsNullOrEmpty(tagName))
            {
                tagName = "div";
            }

            wrapper.Children.Add(new HtmlElement(tagName)
                .Attribute("id", listView.Id)
                .Attributes(listView.HtmlAttributes));

            return wrapper;
        }
    }
}
