using System;
using System.IO;
using KendoUIMvcApplication1;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;

namespace Tests
{
    /// <summary>
    /// The part 005 program on the test host, its SQLite databases in one temp folder per test run.
    /// Use it as the fixture of every test class that requests pages or actions.
    /// </summary>
    public class ProgramFactory : WebApplicationFactory<Program>
    {
        static ProgramFactory()
        {
            Environment.SetEnvironmentVariable("BACKEND_SQLITE_DIR", Directory.CreateTempSubdirectory("backend-tests-").FullName);
        }

        /// <summary>
        /// A view's Html helper for one request of the given program (this one by default), as a view
        /// gets it: resolved from the request's services and bound to a view context.
        /// </summary>
        public static IHtmlHelper HtmlHelper(WebApplicationFactory<Program> program)
        {
            var context = new DefaultHttpContext { RequestServices = program.Services.CreateScope().ServiceProvider };
            new HttpContextAccessor().HttpContext = context;
            var html = context.RequestServices.GetRequiredService<IHtmlHelper>();
            ((IViewContextAware)html).Contextualize(new ViewContext
            {
                HttpContext = context,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary()),
                Writer = TextWriter.Null
            });
            return html;
        }
    }
}
