/*
 * A custom row command. When rows are rendered on the server it builds one link button, classed
 * k-grid-NAME and pointing to the URL builder's address for this command. Serialize adds the
 * client click handler, when one is set, to the base keys.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// A named row command that runs a client handler or links to an action.
    /// </summary>
    public class GridCustomActionCommand<T> : GridCustomCommandBase where T : class
    {
        public ClientHandlerDescriptor Click { get; set; }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var button = CreateButton<GridLinkButtonBuilder>(Text, CssClass(), settings);
            // The URL does not use the row's data item, so every row links to the same address.
            button.Url = (dataItem) => urlBuilder.Url(this);
            return new[] { button };
        }

        public override IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder)
        {
            var result = base.Serialize(urlBuilder);

            if (Click != null)
            {
                result["click"] = Click;
            }

            return result;
        }
    }
}
