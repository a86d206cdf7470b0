namespace Kendo.Mvc.TagHelpers;

using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

/// <summary>
/// Represents the Kendo UI ChainOfThoughtThoughts TagHelper for ASP.NET Core.
/// The Kendo UI ChainOfThoughtThoughts TagHelpers enable Razor syntax-based markup and Rich IntelliSense in Visual Studio and Visual Studio Code.
/// </summary>
[RestrictChildren("thought")]
[HtmlTargetElement("thoughts", ParentTag = "kendo-chainofthought")]
[SuppressTagRendering]
public class ChainOfThoughtThoughtsTagHelper : TagHelperCollectionBase<ChainOfThoughtThoughtTagHelper>
{
    /// <summary>
    /// Initializes a new instance of the ChainOfThoughtThoughtsTagHelper class.
    /// </summary>
    public ChainOfThoughtThoughtsTagHelper()
        : base(new List<ChainOfThoughtThoughtTagHelper>())
    {
    }

    /// <summary>
    /// Called before the Execute method to initialize this instance.
    /// </summary>
    /// <param name="context">The <see cref="TagHelperContext"/> instance associated with the current HTML element.</param>
    public override void Init(TagHelperContext context)
    {
        // Registering in the context items happens before the base init, so thought children can
        // find this collection and add themselves to it.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <summary>
    /// Replaces the built-in element rendering using the <see cref="ChainOfThoughtThoughtsTagHelper.SerializeSettings"/> method.
    /// </summary>
    /// <param name="context">The contextual information associated with the tag helper.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Unlike its siblings, this helper does not await the child content itself, so collecting
        // the thought children is left to the base processing.
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Adds the <c>ChainOfThoughtThoughtsTagHelper</c> to the parent <c>ChainOfThoughtTagHelper</c> via the <c>AddSelfToContext</c> method.
    /// </summary>
    /// <param name="context" ></param>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentType = typeof(ChainOfThoughtTagHelper);

        // Without a chain of thought parent the collection is not attached. A second thoughts
        // element replaces the first instead of merging with it.
        if (context.Items.ContainsKey(parentType))
        {
            ((ChainOfThoughtTagHelper)context.Items[parentType]).Thoughts = this;
        }
    }

    /// <summary>
    /// Returns the collection of Thought TagHelper instances.
    /// </summary>
    public IList<ChainOfThoughtThoughtTagHelper> Thoughts => InternalRef;
}
