using System.Reflection;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The base of the child tags of a widget tag helper. A child tag renders no widget itself: it
    /// hands its settings to its parent, which it finds in the items of the <see cref="TagHelperContext"/>
    /// under the parent's type.
    /// </summary>
    public abstract class TagHelperChildBase : TagHelper
    {
        /// <summary>
        /// The prefix of the id selectors written into template handlers, e.g. jQuery('#tpl').html().
        /// </summary>
        protected string IdPrefix
        {
            get
            {
                return "#";
            }
        }

        /// <summary>
        /// Hands this tag to its parent as soon as it is set up, so that children that never call
        /// the base ProcessAsync are handed on too, in the order of the markup.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            base.Init(context);

            AddSelfToParent(context);
        }

        /// <summary>
        /// Registers this tag for its own children, runs them, and drops the tag's own markup when
        /// its class carries <see cref="SuppressTagRenderingAttribute"/>.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            AddSelfToContext(context);

            await output.GetChildContentAsync();

            if (GetType().GetCustomAttribute<SuppressTagRenderingAttribute>(true) != null)
            {
                output.SuppressOutput();
            }
        }

        /// <summary>
        /// Registers this tag in the context items under its own type, where nested tags look for
        /// their parent.
        /// </summary>
        protected virtual void AddSelfToContext(TagHelperContext context)
        {
            context.Items[GetType()] = this;

            if (this is ITemplateComponent)
            {
                context.Items[typeof(ITemplateComponent)] = this;
            }
        }

        /// <summary>
        /// A client-side handler: the function name or JavaScript code is written as script, not as a string.
        /// </summary>
        protected ClientHandlerDescriptor CreateHandler(string handler)
        {
            return new ClientHandlerDescriptor { HandlerName = handler };
        }

        /// <summary>
        /// Hands this tag to its parent tag helper.
        /// </summary>
        protected abstract void AddSelfToParent(TagHelperContext context);
    }
}
