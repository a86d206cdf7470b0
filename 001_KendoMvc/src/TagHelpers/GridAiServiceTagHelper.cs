using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

#region GridAiServiceSettingsTagHelper

/// <summary>
/// The tag helper for the service settings of the ai of a kendo-grid tag helper.
/// </summary>
[HtmlTargetElement("service", ParentTag = "ai", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class GridAiServiceSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GridAiServiceSettingsTagHelper"/> class.
    /// </summary>
   
    public GridAiServiceSettingsTagHelper()
    {

    }

    /// <summary>
    /// An object consumed by the AI Assistant. Specifies the user input to be passed to the AI service
    /// </summary>
    public object RequestData { get; set; }

    /// <summary>
    /// A function that returns an object consumed by the AI Assistant. See the handlerName option to use a function from the scope (that does not have parameters).
    /// </summary>
    public string RequestDataHandler { get; set; }

    ///<inheritdoc/>
    public Func<object, object> RequestDataDelegate { get; set; }

    /// <summary>
    /// The headers that will be sent along with serviecing requests.
    /// </summary>
    public object Headers { get; set; }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // Attaches only when an enclosing ai element has registered itself in the context items;
        // otherwise this service element is dropped without error.
        Type parent = typeof(GridAiSettingsTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridAiSettingsTagHelper).Service = this;
        }
    }

    /// <summary>
    /// Serializes the options collection.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> Serialize()
    {
        // The data option is written up to three times below, and the last one set wins: a
        // delegate overrides a handler name, which overrides a plain object.
        var options = SerializeSettings();

        if (RequestData != null)
        {
            options["data"] = RequestData;
        }

        if (RequestDataHandler.HasValue())
        {
            options["data"] = new ClientHandlerDescriptor
            {
                HandlerName = RequestDataHandler
            };
        }

        if (RequestDataDelegate != null)
        {
            options["data"] = new ClientHandlerDescriptor
            {
                TemplateDelegate = RequestDataDelegate
            };
        }

        // Headers are passed through as given, only when not null.
        if (Headers != null)
        {
            options["headers"] = Headers;
        }

        return options;
    }

    public string Url { get; set; }

    public string OutputGetter { get; set; }

    /// <summary>
    /// Url and the output getter are added only when they hold a value, so an element with no
    /// attributes serializes to an empty dictionary.
    /// </summary>
    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();

        if (Url?.HasValue() == true)
        {
            options["url"] = Url;
        }

        if (OutputGetter?.HasValue() == true)
        {
            // The output getter becomes a client handler, not a literal string.
            options["outputGetter"] = CreateHandler(OutputGetter);
        }

        return options;
    }
}
#endregion

[HtmlTargetElement("ai", ParentTag = "kendo-grid", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("service", "ai-assistant", "ai-assistant-window")]
[SuppressTagRendering]
public class GridAiSettingsTagHelper : TagHelperChildBase, IEditable, IAiPromptSettingsContainer
{
    [HtmlAttributeNotBound]
    public Dictionary<string, object> WindowSettings { get; set; } = [];

    [HtmlAttributeNotBound]
    public Dictionary<string, object> AIPromptSettings { get; set; } = [];
    public GridAiSettingsTagHelper()
    {
        
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // Registers with the grid only when a kendo-grid is in the context items.
        Type parent = typeof(GridTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridTagHelper).Ai = this;
        }
    }

    /// <summary>
    /// Serializes the options collection.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> Serialize()
    {
        var options = SerializeSettings();

        // Window and assistant settings are emitted only when something was added, so empty
        // dictionaries never reach the client.
        if (WindowSettings.Any())
        {
            options["aiAssistantWindow"] = WindowSettings;
        }
        if (AIPromptSettings.Any())
        {
            options["aiAssistant"] = AIPromptSettings;
        }

        return options;
    }

    [HtmlAttributeName("service")]
    public string ServiceValue { get; set; }

    [HtmlAttributeNotBound]
    public GridAiServiceSettingsTagHelper Service {  get; set; }

    public bool? AutoClose { get; set; }
    public bool? KeepOutputHistory { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();

        // A service attribute value takes precedence, and a nested service element is then
        // ignored.
        if (ServiceValue.HasValue())
        {
            options["service"] = ServiceValue;
        }
        else if (Service != null)
        {
            var service = Service.Serialize();
            // A nested service that serializes to nothing is omitted rather than sent as an empty
            // object.
            if (service.Any())
            {
                options["service"] = service;
            }
        }

        // Flags are written only when set, so an explicit false is sent while an unset flag is
        // left out.
        if (AutoClose.HasValue)
        {
            options["autoClose"] = AutoClose;
        }
        if (KeepOutputHistory.HasValue)
        {
            options["keepOutputHistory"] = KeepOutputHistory;
        }

        return options;
    }
}
