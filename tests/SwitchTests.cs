/*
 * Builds a switch with the fluent Html.Kendo() helper, using a ProgramFactory shared through an
 * xUnit class fixture, and checks the full input and initialization script it writes.
 */
using Kendo.Mvc.UI;
using Xunit;

namespace Tests
{
    public class SwitchTests : IClassFixture<ProgramFactory>
    {
        private readonly ProgramFactory program;

        public SwitchTests(ProgramFactory program)
        {
            this.program = program;
        }

        [Fact]
        public void Switch_with_settings_renders_its_input_and_initialization_script()
        {
            var html = ProgramFactory.HtmlHelper(program).Kendo().Switch()
                .Name("notify")
                .Checked(true)
                .Width(80)
                .Size(ComponentSize.Large)
                .Messages(m => m.Checked("YES").Unchecked("NO"))
                .Events(e => e.Change("onChange"))
                .ToHtmlString();

            // Here checked comes last in the input, after the generated attributes, and the option
            // JSON orders change, messages, width, checked and size, not the order of the builder
            // calls.
            Assert.Equal(
                "<input id=\"notify\" name=\"notify\" type=\"checkbox\" value=\"true\" checked=\"checked\" />" +
                "<script>kendo.syncReady(function(){jQuery(\"#notify\").kendoSwitch(" +
                "{\"change\":onChange,\"messages\":{\"checked\":\"YES\",\"unchecked\":\"NO\"},\"width\":80,\"checked\":true,\"size\":\"large\"});});</script>",
                html);
        }
    }
}
