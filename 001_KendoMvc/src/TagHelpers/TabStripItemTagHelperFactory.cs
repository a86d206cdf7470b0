using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Makes the tabs of a tabstrip's bind-to items, as tabstrip-item tags would.
    /// </summary>
    internal class TabStripItemTagHelperFactory : NavigationTagHelperFactory
    {
        private readonly IIconBuilder _iconBuilder;

        public TabStripItemTagHelperFactory(TagHelperContext context, ViewContext viewContext, IIconBuilder iconBuilder)
            : base(context, viewContext)
        {
            _iconBuilder = iconBuilder;
        }

        /// <summary>
        /// Renders one item into Output, which is cleared at the start of every call.
        /// </summary>
        public async Task GenerateItemAsync(TabStripItemBase item)
        {
            ClearOutput();

            var tab = new TabStripItemTagHelper(_iconBuilder);
            MergeProperties<TabStripItemBase, TabStripItemTagHelper>(item, tab);

            await tab.ProcessAsync(context, Output);
        }
    }
}
