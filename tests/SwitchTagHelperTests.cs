/*
 * Runs the switch tag helper through TagHelperRunner and checks its input and kendo.syncReady
 * script against the same option JSON the fluent builder gives in SwitchTests. A second case sets
 * Deferred, so only the input is written and the script is kept in the request's deferred-scripts
 * dictionary.
 */
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// &lt;kendo-switch&gt; with its &lt;messages&gt; child renders what Html.Kendo().Switch() renders.
    /// </summary>
    public class SwitchTagHelperTests
    {
        [Fact]
        public async Task Switch_tag_with_messages_renders_its_input_and_initialization_script()
        {
            // The tag carries a class attribute, and a messages child sets the checked and
            // unchecked labels that the widget gathers.
            var tree = new TagHelperRunner
            {
                Helper = new SwitchTagHelper(new KendoHtmlGenerator())
                {
                    ViewContext = TagHelperRunner.NewViewContext(),
                    Name = "notify",
                    Checked = true,
                    Width = 80,
                    Size = Kendo.Mvc.UI.ComponentSize.Large,
                    OnChange = "onChange"
                },
                Tag = "kendo-switch",
                Attributes = new TagHelperAttributeList { { "class", "wide" } },
                Children = new[]
                {
                    new TagHelperRunner { Helper = new SwitchMessagesSettingsTagHelper { Checked = "YES", Unchecked = "NO" }, Tag = "messages" }
                }
            };

            // The class from the tag comes first in the input, before the generated checked, id,
            // name, type and value, and the messages child appears in the options as a nested
            // object.
            Assert.Equal(
                "<input class=\"wide\" checked=\"checked\" id=\"notify\" name=\"notify\" type=\"checkbox\" value=\"true\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#notify\").kendoSwitch(" +
                "{\"change\":onChange,\"messages\":{\"checked\":\"YES\",\"unchecked\":\"NO\"},\"width\":80,\"checked\":true,\"size\":\"large\"});});</script>",
                await tree.Run());
        }

        [Fact]
        public async Task Deferred_switch_tag_keeps_its_script_for_the_deferred_scripts()
        {
            var viewContext = TagHelperRunner.NewViewContext();
            var tree = new TagHelperRunner
            {
                Helper = new SwitchTagHelper(new KendoHtmlGenerator()) { ViewContext = viewContext, Name = "later", Deferred = true },
                Tag = "kendo-switch",
                Attributes = new TagHelperAttributeList { { "id", "own-id" } }
            };

            // The id attribute given on the tag wins over Name, so the input keeps own-id while
            // name stays later, and no script tag follows the input.
            Assert.Equal("<input id=\"own-id\" name=\"later\" type=\"checkbox\" value=\"true\" />", await tree.Run());
            // Deferred scripts sit in HttpContext.Items as an OrderedDictionary keyed by the
            // component Name, while the stored script selects the element by its id.
            var scripts = (System.Collections.Specialized.OrderedDictionary)viewContext.HttpContext.Items[ViewContextExtensions.DeferredScriptsKey];
            Assert.Equal("kendo.syncReady(function(){jQuery(\"#own-id\").kendoSwitch({});});", scripts["later"]);
        }
    }
}
