/*
 * Builds the editable configuration of a diagram from the editable element and its drag, resize,
 * rotate, tools and shape-template children, each of which attaches itself to a property here. The
 * finished object is handed to the diagram helper as its Editable. Serialize first calls
 * SerializeSettings, which resolves template precedence and decides for drag, resize and rotate
 * whether to emit a nested object or a bare false. It then lets a shape template child element
 * override the shapeTemplate key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("editable", ParentTag = "kendo-diagram", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("drag", "resize", "rotate", "tools", "diagram-shape-template")]

    [SuppressTagRendering]
    public class DiagramEditableSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Receives template content registered by name; only the entry under ShapeTemplateName is
        /// read, in Serialize.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Tag name of the child element whose content becomes the shape template handler.
        /// </summary>
        private const string ShapeTemplateName = "diagram-shape-template";
        public DiagramEditableSettingsTagHelper() {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Editable on the diagram helper found under its type key; without one, the
        /// editable settings are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramTagHelper)context.Items[parentKey];
                parent.Editable = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

    // This check runs after SerializeSettings, so a shape template child element replaces any
    // shapeTemplate produced from ShapeTemplateId, ShapeTemplate or ShapeTemplateHandler.
    if (Templates.ContainsKey(ShapeTemplateName)) {
        settings["shapeTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[ShapeTemplateName] };
    }

            return settings;
        }

public bool? Enabled { get; set; }

public string ConnectionTemplate { get; set; }

public string ConnectionTemplateId { get; set; }

/// <summary>
/// Write-only in practice: the getter always returns null, and the setter renders the content into
/// ConnectionTemplate, where it is later outranked by ConnectionTemplateId.
/// </summary>
public IHtmlContent ConnectionTemplateView
{
    get
    {
        return null;
    }
    set
    {
        ConnectionTemplate = value.PartialViewToString();
    }
}

public string ConnectionTemplateHandler { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableDragSettingsTagHelper Drag { get; set; }

public bool? Remove { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableResizeSettingsTagHelper Resize { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableRotateSettingsTagHelper Rotate { get; set; }

public string ShapeTemplate { get; set; }

public string ShapeTemplateId { get; set; }

/// <summary>
/// Works like ConnectionTemplateView: the setter stores the rendered content in ShapeTemplate, and
/// reading the property yields null.
/// </summary>
public IHtmlContent ShapeTemplateView
{
    get
    {
        return null;
    }
    set
    {
        ShapeTemplate = value.PartialViewToString();
    }
}

public string ShapeTemplateHandler { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableSettingsToolsTagHelper Tools { get; set; }

/// <summary>
/// Drag, resize and rotate each follow the same rule. With child settings present, the result is
/// the dictionary unless Enabled is false, in which case it is false. With no child settings, the
/// key is written only when Enabled is false. For example, resize with offset 10 and enabled false
/// gives "resize": false, while an empty resize with enabled true gives no key.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    // Template sources are checked in a fixed order: an Id wins over inline text, which wins over
    // a handler name. An Id becomes a client expression reading the HTML of the element whose id
    // is IdPrefix followed by the Id.
    if (!string.IsNullOrEmpty(ConnectionTemplateId))
    {
        result["connectionTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, ConnectionTemplateId) };
    }
    else if (!string.IsNullOrEmpty(ConnectionTemplate))
    {
        result["connectionTemplate"] = ConnectionTemplate;
    }
    else if (!string.IsNullOrEmpty(ConnectionTemplateHandler))
    {
        result["connectionTemplate"] = new ClientHandlerDescriptor { HandlerName = ConnectionTemplateHandler };
    }
    if (Drag != null)
    {
        var dragSettings = Drag.Serialize();
        if (dragSettings.Any())
        {
            if (!Drag.Enabled.HasValue || Drag.Enabled.Value)
            {
                result["drag"] = dragSettings;
            }
            else
            {
                result["drag"] = Drag.Enabled;
            }
        }
        else
        {
            // A child with no settings and Enabled null or true adds nothing, leaving the client
            // default in place.
            if (Drag.Enabled.HasValue)
            {
                if (!Drag.Enabled.Value)
                {
                    result["drag"] = Drag.Enabled;
                }
            }
        }
    }
    if (Remove.HasValue)
    {
        result["remove"] = Remove;
    }
    if (Resize != null)
    {
        var resizeSettings = Resize.Serialize();
        if (resizeSettings.Any())
        {
            if (!Resize.Enabled.HasValue || Resize.Enabled.Value)
            {
                result["resize"] = resizeSettings;
            }
            else
            {
                result["resize"] = Resize.Enabled;
            }
        }
        else
        {
            if (Resize.Enabled.HasValue)
            {
                if (!Resize.Enabled.Value)
                {
                    result["resize"] = Resize.Enabled;
                }
            }
        }
    }
    if (Rotate != null)
    {
        var rotateSettings = Rotate.Serialize();
        if (rotateSettings.Any())
        {
            if (!Rotate.Enabled.HasValue || Rotate.Enabled.Value)
            {
                result["rotate"] = rotateSettings;
            }
            else
            {
                result["rotate"] = Rotate.Enabled;
            }
        }
        else
        {
            if (Rotate.Enabled.HasValue)
            {
                if (!Rotate.Enabled.Value)
                {
                    result["rotate"] = Rotate.Enabled;
                }
            }
        }
    }
    // Same precedence as the connection template; the Serialize method may still overwrite this
    // key afterwards.
    if (!string.IsNullOrEmpty(ShapeTemplateId))
    {
        result["shapeTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, ShapeTemplateId) };
    }
    else if (!string.IsNullOrEmpty(ShapeTemplate))
    {
        result["shapeTemplate"] = ShapeTemplate;
    }
    else if (!string.IsNullOrEmpty(ShapeTemplateHandler))
    {
        result["shapeTemplate"] = new ClientHandlerDescriptor { HandlerName = ShapeTemplateHandler };
    }
    // Each tool's own Serialize result becomes one entry of "tools", written only when the
    // sequence has at least one item.
    if (Tools != null)
    {
        var toolsSettings = Tools.Select(i => i.Serialize());
        if (toolsSettings.Any())
        {
            result["tools"] = toolsSettings;
        }
    }

    return result;
}
    }
}
