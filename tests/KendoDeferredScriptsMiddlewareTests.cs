using System;
using System.Threading.Tasks;
using Kendo.Mvc.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    public class KendoDeferredScriptsMiddlewareTests : IClassFixture<ProgramFactory>
    {
        private readonly ProgramFactory factory;

        public KendoDeferredScriptsMiddlewareTests(ProgramFactory factory)
        {
            this.factory = factory;
        }

        [Fact]
        public async Task A_cached_deferred_script_is_served_once()
        {
            var client = factory.CreateClient();
            var guid = Guid.NewGuid();
            factory.Services.GetRequiredService<ICacheProvider>().Insert($"kendo-deferred-scripts-{guid}", "var a = 1;");

            var first = await client.GetAsync($"/kendo-deferred-scripts-{guid}.js");
            var second = await client.GetAsync($"/kendo-deferred-scripts-{guid}.js");

            Assert.Equal("application/javascript", first.Content.Headers.ContentType.MediaType);
            Assert.Equal("var a = 1;", await first.Content.ReadAsStringAsync());
            Assert.Equal("", await second.Content.ReadAsStringAsync());
        }
    }
}
