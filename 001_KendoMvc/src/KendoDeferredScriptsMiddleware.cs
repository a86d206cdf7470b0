/*
 * Serves deferred Kendo script and style content held in IMemoryCache under a GUID-based key, and
 * passes every other request to the next middleware. The path is checked against the script
 * pattern first, then the style pattern. A matched entry is read, removed from the cache and
 * written through the MVC ContentResult executor with a no-store header. A match whose entry is
 * missing ends handling without writing a body or calling the next middleware.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.Extensions.Caching.Memory;

namespace Kendo.Mvc
{
    public class KendoDeferredScriptsMiddleware
    {
        /// <summary>
        /// Matches a last path segment such as kendo-deferred-scripts-{36 hex digits or dashes}.js.
        /// The segment must start the string or follow a slash. The loose id class is narrowed
        /// later by Guid.TryParse.
        /// </summary>
        private static readonly Regex DeferredScriptPath = new Regex(
            @"(?:^|/)kendo-deferred-scripts-(?<id>[0-9a-fA-F-]{36})\.js$",
            RegexOptions.Compiled);
        private static readonly Regex DeferredStylePath = new Regex(
            @"(?:^|/)kendo-deferred-styles-(?<id>[0-9a-fA-F-]{36})\.css$",
            RegexOptions.Compiled);
        private readonly RequestDelegate _next;
        private readonly IKendoHttpContextHelper _httpContextHelper;

        public KendoDeferredScriptsMiddleware(
            RequestDelegate next,
            IKendoHttpContextHelper httpContextHelper)
        {
            _next = next;
            _httpContextHelper = httpContextHelper;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            var requestUrl = _httpContextHelper.GetDisplayUrl(context);
            var actionResultExecutor = _httpContextHelper.GetService<IActionResultExecutor<ContentResult>>(context);
            // An empty RouteData is used when routing supplied none, because the executor takes an
            // ActionContext.
            var routeData = _httpContextHelper.GetRouteData(context) ?? new Microsoft.AspNetCore.Routing.RouteData();
            var actionContext = new ActionContext(context, routeData, new Microsoft.AspNetCore.Mvc.Abstractions.ActionDescriptor());
            var cache = _httpContextHelper.GetService<IMemoryCache>(context);

            if (TryGetEntryName(requestUrl, "kendo-deferred-scripts", DeferredScriptPath, out var scriptEntry))
            {
                if (cache.TryGetValue(scriptEntry, out object scriptContent))
                {
                    context.Response.Headers.CacheControl = "no-store";

                    var scriptResult = new ContentResult
                    {
                        ContentType = "application/javascript",
                        Content = (string)scriptContent
                    };

                    // Removing the entry means the content is served only once, and a repeat
                    // request for the same URL gets no body. The text is already in scriptResult,
                    // so removing before execution loses nothing.
                    cache.Remove(scriptEntry);
                    await actionResultExecutor.ExecuteAsync(actionContext, scriptResult);
                }

                return;
            }

            if (TryGetEntryName(requestUrl, "kendo-deferred-styles", DeferredStylePath, out var styleEntry))
            {
                if (cache.TryGetValue(styleEntry, out object styleContent))
                {
                    context.Response.Headers.CacheControl = "no-store";
                    var styleResult = new ContentResult
                    {
                        ContentType = "text/css",
                        Content = (string)styleContent
                    };

                    cache.Remove(styleEntry);
                    await actionResultExecutor.ExecuteAsync(actionContext, styleResult);
                }

                return;
            }

            await _next.Invoke(context);
        }

        private static bool TryGetEntryName(string url, string prefix, Regex pathPattern, out string entryName)
        {
            var queryIndex = url.IndexOf('?');
            var path = queryIndex < 0 ? url : url.Substring(0, queryIndex);
            var match = pathPattern.Match(path);
            entryName = null;

            // Both a match and a parsable GUID are required. For example, an id of 36 dashes
            // passes the regex but fails Guid.TryParse, so the request falls through to the next
            // middleware.
            if (!match.Success || !Guid.TryParse(match.Groups["id"].Value, out var id))
            {
                return false;
            }

            // The key is rebuilt from the parsed GUID, and Guid.ToString() writes lowercase hex
            // with dashes. So an uppercase id in the URL gives the same key as its lowercase form.
            entryName = prefix + "-" + id.ToString();
            return true;
        }
    }
}
