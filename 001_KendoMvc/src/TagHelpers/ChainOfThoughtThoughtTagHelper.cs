namespace Kendo.Mvc.TagHelpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using UI;

/// <summary>
/// Represents the Kendo UI ChainOfThoughtThought TagHelper for ASP.NET Core.
/// The Kendo UI ChainOfThoughtThought TagHelpers enable Razor syntax-based markup and Rich IntelliSense in Visual Studio and Visual Studio Code.
/// </summary>
[RestrictChildren("svg-icon")]
[HtmlTargetElement("thought", ParentTag = "thoughts", TagStructure = TagStructure.NormalOrSelfClosing)]
[SuppressTagRendering]
public class ChainOfThoughtThoughtTagHelper : TagHelperCollectionItemBase
{ 
    /// <summary>
    /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtTagHelper"/> class.
    /// </summary>
    public ChainOfThoughtThoughtTagHelper()
    {
    }

    /// <summary>
    /// Called before the Execute method to initialize this instance.
    /// </summary>
    /// <param name="context">The <see cref="TagHelperContext"/> instance associated with the current HTML element.</param>
    public override void Init(TagHelperContext context)
    {
      // Registering in the context items happens before the base init, so a nested svg-icon can
      // find this thought as its parent.
      AddSelfToContext(context);
      base.Init(context);
    }

    /// <summary>
    /// Replaces the built-in element rendering using the <see cref="ChainOfThoughtThoughtTagHelper.SerializeSettings"/> method.
    /// </summary>
    /// <param name="context">The contextual information associated with the tag helper.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first, so a nested svg-icon has set SvgIconSettings before
        // this thought is serialized.
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Adds the <c>ChainOfThoughtThoughtTagHelper</c> to the parent <c>ChainOfThoughtThoughtsTagHelper</c> via the <c>AddSelfToContext</c> method.
    /// </summary>
    /// <param name="context" ></param>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        var parentType = typeof(ChainOfThoughtThoughtsTagHelper);

        // Thoughts are added in the order their elements are processed, which sets their order on
        // the client. A thought with no thoughts parent is dropped.
        if (context.Items.ContainsKey(parentType))
        {
            ((ChainOfThoughtThoughtsTagHelper)context.Items[parentType]).Add(this);
        }
    }

    /// <summary>
    /// Serializes the <c>ChainOfThoughtThoughtSettings</c> via the <c>SerializeSettings</c> method.
    /// </summary>
    public Dictionary<string, object> Serialize() => SerializeSettings();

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
    /// Sets the <see cref="ChainOfThoughtThoughtSvgIconSettingsTagHelper"/> for the supported component.
    /// </summary>
    [HtmlAttributeNotBound]
    public ChainOfThoughtThoughtSvgIconSettingsTagHelper? SvgIconSettings { get; set; }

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
    /// The text for the supported component
    /// property.
    /// </summary>
    public string? Time { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public string? Content { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public bool? Encoded { get; set; }

    /// <summary>
    /// The text for the supported component
    /// property.
    /// </summary>
    public bool? Completed { get; set; }

    /// <summary>
    /// Serializes the ChainOfThoughtThought settings.
    /// </summary>
    internal Dictionary<string, object> SerializeSettings()
    {
        // Each thought builds its own dictionary, so missing values are left out and the client
        // default applies, rather than being written as null.
        var settings = new Dictionary<string, object>();

        if (Label?.HasValue() == true)
        {
            settings["label"] = Label;
        }

        if (SecondaryLabel?.HasValue() == true)
        {
            settings["secondaryLabel"] = SecondaryLabel;
        }

        // As on the parent component, the svg-icon attribute takes precedence, and an icon element
        // with no settings is ignored.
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

        // Line counts are written whenever they are set, including zero. For example LinesAdded 0
        // still sends "linesAdded": 0.
        if (LinesAdded != null)
        {
            settings["linesAdded"] = LinesAdded;
        }

        if (LinesRemoved != null)
        {
            settings["linesRemoved"] = LinesRemoved;
        }

        if (Time?.HasValue() == true)
        {
            settings["time"] = Time;
        }

        // Empty content is left out entirely. Whether it is encoded is controlled separately by
        // Encoded, which is sent even when it is false.
        if (Content?.HasValue() == true)
        {
            settings["content"] = Content;
        }

        if (Encoded != null)
        {
            settings["encoded"] = Encoded;
        }

        if (Completed != null)
        {
            settings["completed"] = Completed;
        }

        return settings;
    }
    #endregion
}
