namespace Kendo.Mvc.TagHelpers;

using Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

/// <summary>
/// Represents the Kendo UI ChainOfThought TagHelper for ASP.NET Core.
/// </summary>
[RestrictChildren("thoughts", "thought-template", "svg-icon")]
[HtmlTargetElement("kendo-chainofthought")]
public class ChainOfThoughtTagHelper : TagHelperBase, ITemplateComponent
{

 #region ITemplateComponent members

    /// <summary>
    /// Filled by template child elements through ITemplateComponent. It is keyed by the element
    /// name, so a second thought-template overwrites the first.
    /// </summary>
    [HtmlAttributeNotBound]
    public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

    private const string ThoughtTemplateName = "thought-template";
 
#endregion ITemplateComponent members

    /// <summary>
    /// Initializes a new instance of the <see cref="ChainOfThoughtTagHelper"/> class.
    /// </summary>
    /// <param name="generator">The <see cref="IKendoHtmlGenerator"/> instance.</param>
    public ChainOfThoughtTagHelper(IKendoHtmlGenerator generator)
        : base(generator)
    {
    }

    /// <summary>
    /// Replaces the built-in element rendering using the <see cref="WriteHtml(TagHelperOutput)"/> method.
    /// </summary>
    /// <param name="context">The contextual information associated with the tag helper.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Serializes the <c>ChainOfThoughtTagHelper</c> via the <c>SerializeSettings</c> method.
    /// </summary>
    public override IDictionary<string, object> Serialize() => SerializeSettings();

    /// <summary>
    /// Writes the <c>div</c> element of the ChainOfThought TagHelper.
    /// </summary>
    protected override void WriteHtml(TagHelperOutput output)
    {
        // The id has to exist before the tag is generated, because Selector in the initialization
        // script relies on it.
        GenerateId(output);

        var attributes = new Dictionary<string, object>();

        TagBuilder tag = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

        output.TagName = "div";
        output.MergeAttributes(tag);
    }

    /// <summary>
    /// Retrieves the initialization script for the ChainOfThought TagHelper.
    /// </summary>
    /// <returns>The initialization script.</returns>
    protected override string GetInitializationScript()
    {
        // The client widget is started from the settings of Serialize, so every setting added
        // below reaches the browser.
        return Initializer.Initialize(Selector, "ChainOfThought", Serialize());
    }

    #region event handlers

    /// <summary>
    /// Gets or sets the name of the event handler for the <see cref="ChainOfThoughtClientEvents.OnExpandedChange"/> event.
    /// </summary>
    public string? OnExpandedChange { get; set; }

    /// <summary>
    /// Serializes the events handlers.
    /// </summary>
    protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Only a non-empty handler name produces an expandedChange entry, so an empty
            // attribute adds no event.
            if (OnExpandedChange?.HasValue() == true)
            {
                events["expandedChange"] = CreateHandler(OnExpandedChange);
            }

        return events;
    }
    #endregion

    #region Properties

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public string? Label { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public string? SecondaryLabel { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    [HtmlAttributeName("svg-icon")]
    public string? SvgIcon { get; set; }

    /// <summary>
    /// Sets the <see cref="ChainOfThoughtSvgIconSettingsTagHelper"/> for the supported component.
    /// </summary>
    [HtmlAttributeNotBound]
    public ChainOfThoughtSvgIconSettingsTagHelper? SvgIconSettings { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public bool? Completed { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public bool? Expanded { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public bool? Expandable { get; set; }

    ///<summary>
    /// Sets the <see cref="ChainOfThoughtThoughtsTagHelper"/> for the supported component.
    ///</summary>
    [HtmlAttributeNotBound]
    public ChainOfThoughtThoughtsTagHelper? Thoughts { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public double? LinesAdded { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public double? LinesRemoved { get; set; }

    /// <summary>
    /// Gets or sets the ChainOfThoughtThought template handler that will be used for the thoughts.
    /// e.g. kendo.template('&lt;svg role="img" viewBox="0 0 24 24" width="32"&gt;#= data #&lt;/svg&gt;');
    /// </summary>
    public string? ThoughtTemplateHandler { get; set; }

    /// <summary>
    /// Serializes the ChainOfThought settings.
    /// </summary>
    protected override Dictionary<string, object> SerializeSettings()
    {
        var settings = base.SerializeSettings();

        if (Label?.HasValue() == true)
        {
            settings["label"] = Label;
        }

        if (SecondaryLabel?.HasValue() == true)
        {
            settings["secondaryLabel"] = SecondaryLabel;
        }

        // The svg-icon attribute wins over a nested svg-icon element. The element is used only
        // when the attribute is empty and the element itself yields at least one setting.
        if (SvgIcon?.HasValue() == true)
        {
            settings["svgIcon"] = SvgIcon;
        }
        else if (SvgIconSettings != null &&
            SvgIconSettings.Serialize() is var svgIconSettings &&
            svgIconSettings.Any())
        {
            settings["svgIcon"] = svgIconSettings;
        }

        // The nullable booleans are written whenever they are set, so an explicit false still
        // reaches the client and overrides its default.
        if (Completed != null)
        {
            settings["completed"] = Completed;
        }

        if (Expanded != null)
        {
            settings["expanded"] = Expanded;
        }

        if (Expandable != null)
        {
            settings["expandable"] = Expandable;
        }

        // Serialization is deferred here; Any() runs the first item, and each thought is
        // serialized again when the settings are written out. A thoughts element with no thought
        // children adds no key.
        if (Thoughts != null &&
            Thoughts.Select(i => i.Serialize()) is var thoughts &&
            thoughts.Any())
        {
            settings["thoughts"] = thoughts;
        }

        if (LinesAdded != null)
        {
            settings["linesAdded"] = LinesAdded;
        }

        if (LinesRemoved != null)
        {
            settings["linesRemoved"] = LinesRemoved;
        }

        // The handler attribute writes thoughtTemplate, and SerializeTemplates may write the same
        // key for a thought-template child. Which one wins depends on how the base merges the two
        // dictionaries.
        if (ThoughtTemplateHandler?.HasValue() == true)
        {
            settings["thoughtTemplate"] = new ClientHandlerDescriptor { HandlerName = ThoughtTemplateHandler };
        }

        return settings;
    }

    protected override Dictionary<string, object> SerializeTemplates()
    {
        var settings = new Dictionary<string, object>();

        // The stored value is passed on as a handler name, not as template markup.
        if (Templates.TryGetValue(ThoughtTemplateName, out var templateName))
        {
            settings["thoughtTemplate"] = new ClientHandlerDescriptor { HandlerName = templateName };
        }

        return settings;
    }

    #endregion
}
