/*
 * Exercises deferred widget scripts through the test host. A switch marked Deferred renders only
 * its input, and its initialization script is held back and handed out later by
 * DeferredScriptsFor, DeferredScripts and a generated script file. The test takes the file's URL
 * from the tag DeferredScriptFile writes and fetches it twice: the first response carries the
 * script and the second is empty.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Xunit;

namespace Tests
{
    public class KendoDeferredScriptsMiddlewareTests : IClassFixture<ProgramFactory>
    {
        /// <summary>
        /// Supplied through IClassFixture, so every test in the class shares one host and its
        /// client.
        /// </summary>
        private readonly ProgramFactory program;

        public KendoDeferredScriptsMiddlewareTests(ProgramFactory program)
        {
            this.program = program;
        }

        [Fact]
        public async Task A_deferred_widget_script_is_written_on_demand_and_its_file_served_once()
        {
            var kendo = ProgramFactory.HtmlHelper(program).Kendo();
            const string script = "kendo.syncReady(function(){jQuery(\"#later\").kendoSwitch({});});";

            // A Razor view moves the builder into its page at once, before DeferredScripts is called.
            var page = new HtmlContentBuilder();
            kendo.Switch().Name("later").Deferred().MoveTo(page);
            Assert.Equal("<input id=\"later\" name=\"later\" type=\"checkbox\" value=\"true\" />", page.ToHtmlString());
            Assert.Equal("<script>" + script + "</script>", kendo.DeferredScriptsFor("later").ToHtmlString());
            Assert.Equal("", kendo.DeferredScriptsFor("other").ToHtmlString());
            // Passing false yields the bare script text without the surrounding script element
            // that DeferredScriptsFor adds.
            Assert.Equal(script, kendo.DeferredScripts(false).ToHtmlString());

            // Group 1 captures only the path, without the src attribute or its quotes, so it can
            // be requested directly through the client.
            var file = Regex.Match(kendo.DeferredScriptFile().ToHtmlString(), "src=\"(/kendo-deferred-scripts-[0-9a-f-]+\\.js)\"").Groups[1].Value;
            var client = program.CreateClient();
            var first = await client.GetAsync(file);
            var second = await client.GetAsync(file);

            Assert.Equal("application/javascript", first.Content.Headers.ContentType.MediaType);
            Assert.Equal(script, await first.Content.ReadAsStringAsync());
            Assert.Equal("", await second.Content.ReadAsStringAsync());
        }
    }
}
