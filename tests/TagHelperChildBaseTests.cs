using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Child tags hand themselves to their parents through the context items: a widget tag, a
    /// collection tag and its item tags.
    /// </summary>
    public class TagHelperChildBaseTests
    {
        [Fact]
        public async Task Collection_items_reach_the_widget_in_markup_order_and_child_tags_render_nothing()
        {
            var tree = new TagHelperRunner
            {
                Helper = new ChainOfThoughtTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "steps" },
                Tag = "kendo-chainofthought",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new ChainOfThoughtThoughtsTagHelper(),
                        Tag = "thoughts",
                        Children = new[]
                        {
                            new TagHelperRunner { Helper = new ChainOfThoughtThoughtTagHelper { Label = "first" }, Tag = "thought" },
                            new TagHelperRunner { Helper = new ChainOfThoughtThoughtTagHelper { Label = "second" }, Tag = "thought" }
                        }
                    }
                }
            };

            Assert.Equal(
                "<div id=\"steps\" name=\"steps\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#steps\").kendoChainOfThought(" +
                "{\"thoughts\":[{\"label\":\"first\"},{\"label\":\"second\"}]});});</script>",
                await tree.Run());
        }
    }
}
