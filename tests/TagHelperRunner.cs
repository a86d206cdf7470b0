/*
 * Lets tests render nested tag helpers without a Razor view. Callers build a tree of
 * TagHelperRunner objects and call Run on the root, which returns the root's written markup; each
 * level's child content is its Html followed by the output of its children.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;

namespace Tests
{
    /// <summary>
    /// Runs nested tag helpers the way Razor does: Init, then ProcessAsync; the children run once,
    /// inside the parent's child content, each with a copy of its parent's context items.
    /// </summary>
    internal sealed class TagHelperRunner
    {
        public TagHelper Helper;
        public string Tag;
        public TagHelperAttributeList Attributes = new TagHelperAttributeList();
        /// <summary>
        /// Defaults to an empty array so leaf runs can leave Children unset.
        /// </summary>
        public TagHelperRunner[] Children = new TagHelperRunner[0];
        /// <summary>
        /// Raw markup placed before the children's output in the child content; null counts as
        /// empty.
        /// </summary>
        public string Html;

        /// <summary>
        /// A view context whose request has the library's services, also reachable through DI.Current.
        /// </summary>
        public static ViewContext NewViewContext()
        {
            IServiceCollection services = new ServiceCollection();
            // Every descriptor from KendoServices.GetServices is registered so the helpers can
            // resolve the library's services from this request.
            foreach (var service in KendoServices.GetServices())
            {
                services.Add(service);
            }

            var httpContext = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            // Setting HttpContext on a new HttpContextAccessor writes it to the accessor's shared
            // async-local slot, so any other accessor in this async flow sees the same context.
            new HttpContextAccessor().HttpContext = httpContext;

            return new ViewContext
            {
                HttpContext = httpContext,
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        public Task<string> Run()
        {
            return Run(new Dictionary<object, object>());
        }

        private async Task<string> Run(IDictionary<object, object> parentItems)
        {
            // The copy is shallow: entries a helper adds stay with it and its descendants, but
            // objects its parent stored are shared, which is how a child reaches its parent.
            var items = new Dictionary<object, object>(parentItems);
            // The context gets a copy of Attributes while the output gets the list itself, and the
            // tag name doubles as the unique id.
            var context = new TagHelperContext(Tag, new TagHelperAttributeList(Attributes), items, Tag);
            Helper.Init(context);

            TagHelperContent content = null;
            var output = new TagHelperOutput(Tag, Attributes, async (useCached, encoder) =>
            {
                // The delegate may be called more than once, whatever useCached says, but the
                // inner HTML and children are built only on the first call and later calls return
                // the same content.
                if (content == null)
                {
                    content = new DefaultTagHelperContent().AppendHtml(Html ?? "");
                    foreach (var child in Children)
                    {
                        // Children run one after another in array order with this level's items,
                        // and each result is appended as HTML so it is not encoded again.
                        content.AppendHtml(await child.Run(items));
                    }
                }
                return content;
            });

            await Helper.ProcessAsync(context, output);

            using var writer = new StringWriter();
            // WriteTo writes the pre-element content, the start tag, the content, the end tag and
            // the post-element content, so a script the helper puts after the element follows it
            // in the result.
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }
    }
}
