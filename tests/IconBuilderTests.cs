/*
 * Tests the icon builder as resolved from request services built with a given KendoOptions. Each
 * test goes through Services, which registers the Kendo services and the options, sets the
 * HttpContext, resets the process-wide IconOverrideService and returns the builder. The tests
 * cover SVG versus font rendering, global and per-component overrides, and a tab strip action tag
 * that takes its icon from the builder. The collection definition turns off parallel runs for this
 * class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Telerik.FontIcons;
using Telerik.SvgIcons;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit uses this definition for the "icon overrides" collection; DisableParallelization keeps
    /// that collection from running at the same time as any other test.
    /// </summary>
    [CollectionDefinition("icon overrides", DisableParallelization = true)]
    public class IconOverridesCollection
    {
    }

    /// <summary>
    /// The icon builder with the options of the request's services; the overrides are kept
    /// process-wide, so each test resets them and the class runs alone.
    /// </summary>
    [Collection("icon overrides")]
    public class IconBuilderTests
    {
        /// <summary>
        /// Builds a fresh container from every Kendo service plus the given options, and resolves
        /// the builder from a request scope.
        /// </summary>
        private static IIconBuilder Services(KendoOptions options)
        {
            IServiceCollection services = new ServiceCollection();
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }
            services.AddSingleton<IKendoOptions>(options);

            var context = new DefaultHttpContext { RequestServices = services.BuildServiceProvider().CreateScope().ServiceProvider };
            // HttpContextAccessor keeps the context in shared async-local storage, so setting it
            // through a new instance makes it visible to other accessors in the same flow.
            new HttpContextAccessor().HttpContext = context;
            // Clears overrides left over from earlier tests before the builder applies the options
            // of this one.
            IconOverrideService.Instance.Reset();

            return context.RequestServices.GetRequiredService<IIconBuilder>();
        }

        [Fact]
        public void Icon_names_render_svg_icons_and_font_values_font_glyphs()
        {
            var builder = (IconBuilder)Services(new KendoOptions());

            // An SVG icon name renders a span wrapping an svg element with a 24 by 24 viewBox and
            // the icon's content.
            Assert.Equal(
                "<span class=\"k-icon k-svg-icon k-svg-i-plus\"><svg viewBox=\"0 0 24 24\" aria-hidden=\"true\" focusable=\"false\" xmlns=\"http://www.w3.org/2000/svg\">" +
                SvgIcon.Plus.Content + "</svg></span>",
                builder.CreateIcon("plus").ToString());
            // The capitalized "Search" still matches, and the Outline variant selects the icon's
            // outline content.
            Assert.Contains(SvgIcon.Search.Variants["outline"], builder.CreateIcon("Search", IconVariant.Outline, null).ToString());
            // A FontIcon value with tag "i" renders an i element with the k-i- class.
            Assert.Equal("<i class=\"k-icon k-font-icon k-i-select-all\"></i>", builder.CreateIcon(FontIcon.SelectAll, "i").ToString());
            // A name that is not a known SVG icon falls back to a font icon that uses the name
            // itself as its class, with no k-i- prefix.
            Assert.Equal("<span class=\"k-icon k-font-icon my-glyph\"></span>", builder.CreateIcon("my-glyph").ToString());
        }

        [Fact]
        public void A_component_override_wins_over_the_global_one_for_its_component_only()
        {
            var magnifier = new SvgIcon { Name = "magnifier", ViewBox = "0 0 10 10", Content = "<circle r=\"4\" />" };
            var builder = Services(new KendoOptions
            {
                IconOverrides = new Dictionary<string, object> { { "Search", "filter" } },
                ComponentIconOverrides = new Dictionary<object, object>
                {
                    { TelerikComponents.Grid, new Dictionary<string, object> { { "search", magnifier } } }
                }
            });

            // The Grid override keyed "search" matches "Search" and takes precedence over the
            // global override, giving the magnifier icon.
            Assert.Contains("k-svg-i-magnifier", builder.CreateIcon("Search", null, "Grid").ToString());
            // TabStrip has no component override, so the global Search-to-filter mapping applies,
            // even to the lowercase name.
            Assert.Contains("k-svg-i-filter", builder.CreateIcon("search", null, "TabStrip").ToString());
            Assert.Contains("k-svg-i-filter", builder.CreateIcon(SvgIcon.Search, null, null).ToString());
            Assert.Contains("k-svg-i-plus", builder.CreateIcon("plus", null, "Grid").ToString());
            // A name with no override and no matching icon passes through unchanged.
            Assert.Contains("my_glyph", builder.CreateIcon("my_glyph", null, "Grid").ToString());
        }

        [Fact]
        public void Font_mode_renders_names_as_font_glyphs_and_rejects_other_values()
        {
            var builder = (IconBuilder)Services(new KendoOptions { IconType = IconType.Font });

            Assert.Equal("<span class=\"k-icon k-font-icon k-i-arrows-swap\"></span>", builder.CreateIcon("arrows-swap").ToString());
            // In font mode, an int is rejected with ArgumentException.
            Assert.Throws<System.ArgumentException>(() => builder.CreateIcon(42));
        }

        [Fact]
        public async Task A_tab_strip_action_tag_gets_its_icon_from_the_request_with_the_tab_strip_overrides()
        {
            var builder = Services(new KendoOptions
            {
                ComponentIconOverrides = new Dictionary<object, object>
                {
                    { TelerikComponents.TabStrip, new Dictionary<string, object> { { "pencil", "save" } } }
                }
            });
            // The tag helper gets the builder whose options map pencil to save for TabStrip;
            // IconClass adds an extra class.
            var tree = new TagHelperRunner { Helper = new TabStripItemActionTagHelper(builder) { Icon = "pencil", IconClass = "mine" }, Tag = "tabstrip-item-action" };

            var html = await tree.Run();

            Assert.StartsWith("<button class=\"k-button k-button-flat k-icon-button\" unselectable=\"on\" type=\"button\"><span class=\"k-icon k-svg-icon k-svg-i-save mine\">", html);
            // A new Services call with no overrides resets the service, so pencil renders as
            // pencil again.
            Assert.Contains("k-svg-i-pencil", Services(new KendoOptions()).CreateIcon("pencil", null, "TabStrip").ToString());
        }
    }
}
