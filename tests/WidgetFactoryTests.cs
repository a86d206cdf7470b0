/*
 * Tests Html.Kendo() against the program's test host: one checks the licensing script with no key,
 * and one swaps in icon override options. IconOverrideService.Instance is process-wide, so it is
 * reset before and after use, and the xUnit collection keeps these tests from running in parallel
 * with others in it.
 */
using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    /// <summary>Html.Kendo() in a view of the program: licensing script and icons.</summary>
    [Collection("icon overrides")]
    public class WidgetFactoryTests : IClassFixture<ProgramFactory>
    {
        private readonly ProgramFactory program;

        public WidgetFactoryTests(ProgramFactory program)
        {
            this.program = program;
        }

        [Fact]
        public void ActivateKendoScripts_renders_the_script_tag_with_no_key()
        {
            var kendo = ProgramFactory.HtmlHelper(program).Kendo();

            // With no key configured, the script tag is rendered with no attributes or content.
            Assert.Equal("<script ></script>", kendo.ActivateKendoScripts().ToHtmlString());
        }

        [Fact]
        public void Icon_takes_the_global_override_and_OverrideIcons_writes_global_and_component_ones()
        {
            var options = new KendoOptions
            {
                IconOverrides = new Dictionary<string, object> { { "Search", "filter" } },
                ComponentIconOverrides = new Dictionary<object, object>
                {
                    { TelerikComponents.Grid, new Dictionary<string, object> { { "search", "group" } } }
                }
            };
            // Replaces IKendoOptions only in this derived host, which is disposed at the end of
            // the test.
            using var configured = program.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddSingleton<IKendoOptions>(options)));
            IconOverrideService.Instance.Reset();
            var kendo = ProgramFactory.HtmlHelper(configured).Kendo();

            // The override registered as "Search" still matches "search", while "plus" has no
            // override and keeps its name.
            Assert.Contains("k-svg-i-filter", kendo.Icon("search").ToHtmlString());
            Assert.Contains("k-svg-i-plus", kendo.Icon("plus").ToHtmlString());
            // Global overrides come first, then each component's map under its lowercased name.
            Assert.Equal("<script>kendo.setIcons({\"search\":\"filter\",\"grid\":{\"search\":\"group\"}});</script>", kendo.OverrideIcons().ToHtmlString());
            IconOverrideService.Instance.Reset();
        }
    }
}
