using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.Html;
using System.Text.Encodings.Web;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the TagHelper which configures the labels of the chart x axis.
    /// </summary>
    public partial class ChartXAxisLabelsSettingsTagHelper
    {
        /// <summary>
        /// The background color of the labels. Accepts a valid CSS color string, including HEX and RGB.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Background { get; set; }

        /// <summary>
        /// Gets or sets the border.
        /// </summary>
        /// <value>
        /// The border.
        /// </value>
        [HtmlAttributeNotBound]
        public ChartXAxisLabelsBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The text color.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Color { get; set; }

        /// <summary>
        /// The culture to be used for formatting.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Culture { get; set; }

        /// <summary>
        /// The different date formats for the auto-generated date axis labels.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        [HtmlAttributeNotBound]
        public ChartXAxisLabelsDateFormatsSettingsTagHelper DateFormats { get; set; }

        /// <summary>
        /// The font style of the labels. Follow the shorthand of the font CSS property.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Font { get; set; }

        /// <summary>
        /// Overrides the date format for the auto-generated labels and shorthand currency symbol.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Format { get; set; }

        /// <summary>
        /// The margin style of the labels. Uses the margin CSS surface.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        [HtmlAttributeNotBound]
        public ChartXAxisLabelsMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// If set to `true`, will put the labels on the inside of the plot area.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public bool? Mirror { get; set; }

        /// <summary>
        /// The padding style of the labels. Uses the padding CSS surface.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        [HtmlAttributeNotBound]
        public ChartXAxisLabelsPaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// The rotation of the labels, given as a single value.
        /// </summary>
        [HtmlAttributeName("rotation")]
        public string RotationValue { get; set; }

        /// <summary>
        /// The rotation of the labels. If set to `"auto"` - the labels will be rotated automatically in order to avoid crowding when there is not enough space.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        [HtmlAttributeNotBound]
        public ChartXAxisLabelsRotationSettingsTagHelper Rotation { get; set; }

        /// <summary>
        /// The step (divider) of the axis items for which labels will be displayed. For example, setting step to `2` will display a label for every second item and skip the labels for the rest.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public double? Skip { get; set; }

        /// <summary>
        /// The base unit step of the auto-generated date labels.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public double? Step { get; set; }

        /// <summary>
        /// The function used for creation of the label content.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Template { get; set; }

        /// <summary>
        /// The ID of the element holding the template content.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// The partial view which content will be used as a template.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public IHtmlContent TemplateView
        {
            // Reading always yields null. The assigned view survives only as the Template string.
            get { return null; }
            // Assigning this overwrites Template, so whichever of Template and TemplateView is set
            // last is the one that gets sent.
            set { this.Template = value.PartialViewToString(); }
        }

        /// <summary>
        /// The handler of the client-side event which is fired when the template is initialized.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// If set to `false`, will hide the labels.
        /// </summary>
        /// <remarks>
        /// Defaults to: `true`
        /// </remarks>
        public bool? Visible { get; set; }

        /// <summary>
        /// The position to align the labels within the group to which they belong.
        /// </summary>
        /// <remarks>
        /// Defaults to: `"start"`
        /// </remarks>
        public ChartAxisLabelsPosition? Position { get; set; }
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Only options that were set get a key, so the client widget keeps its own default for
            // every key that is absent.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Strings are added only when HasValue reports content, so a null background never
            // reaches the dictionary.
            if (Background?.HasValue() == true)
            {
                settings["background"] = this.Background;
            }
            if (Border != null)
            {
                // The nested border tag is serialized on its own first, so the output can be
                // checked before it is attached.
                Dictionary<string, object> borderSettings = Border.Serialize();
                
                // A border tag that sets nothing produces an empty dictionary. In that case the
                // key is omitted rather than sent as an empty object.
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }                
            }
            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }
            if (Culture?.HasValue() == true)
            {
                settings["culture"] = this.Culture;
            }
            // Date formats follow the same rule as border: the key is written only when the child
            // produced at least one entry.
            if (DateFormats != null)
            {
                Dictionary<string, object> dateFormatsSettings = DateFormats.Serialize();
                
                if (dateFormatsSettings.Any())
                {
                    settings["dateFormats"] = dateFormatsSettings;
                }                
            }
            if (Font?.HasValue() == true)
            {
                settings["font"] = this.Font;
            }
            if (Format?.HasValue() == true)
            {
                settings["format"] = this.Format;
            }
            if (Margin != null)
            {
                Dictionary<string, object> marginSettings = Margin.Serialize();
                
                if (marginSettings.Any())
                {
                    settings["margin"] = marginSettings;
                }                
            }
            // Mirror is a nullable bool, so false is sent explicitly. Only an unset value is
            // omitted.
            if (Mirror.HasValue)
            {
                settings["mirror"] = this.Mirror;
            }
            if (Padding != null)
            {
                Dictionary<string, object> paddingSettings = Padding.Serialize();
                
                if (paddingSettings.Any())
                {
                    settings["padding"] = paddingSettings;
                }                
            }
            // The rotation attribute takes precedence over the nested rotation tag. For example,
            // rotation="-45" together with a rotation child sends only the string "-45", and the
            // child's settings are ignored.
            if (RotationValue?.HasValue() == true)
            {
                settings["rotation"] = this.RotationValue;
            }
            else if (Rotation != null)
            {                
                // The nested rotation tag is used only when no rotation attribute was given. If it
                // sets nothing, no "rotation" key is written at all.
                Dictionary<string, object> rotationSettings = Rotation.Serialize();
                
                if (rotationSettings.Any())
                {                    
                    settings["rotation"] = rotationSettings;
                }                
            }
            // Skip and Step are passed through as given, with no range check. Zero counts as a
            // value and is still written.
            if (Skip.HasValue)
            {
                settings["skip"] = this.Skip;
            }
            if (Step.HasValue)
            {
                settings["step"] = this.Step;
            }
            // The template sources are tried in a fixed order: TemplateId, then the inline
            // Template (including one set through TemplateView), then TemplateHandler. Only the
            // first one present is sent, and the others are ignored.
            if (!String.IsNullOrEmpty(TemplateId))
            {
                // The client reads the template from the element's markup when it runs. For
                // example, with an IdPrefix of "#" and a TemplateId of "tpl", the handler text is
                // jQuery('#tpl').html().
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", this.IdPrefix , this.TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // The inline template goes out as a plain string value. The other two branches go
                // out as handler descriptors.
                settings["template"] = this.Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // TemplateHandler names a client-side function. It is wrapped in a handler
                // descriptor so it is emitted as a reference rather than as quoted text.
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            if (Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            // Position is converted through Serialize rather than stored as the enum value itself.
            if (Position != null)
            {
                settings["position"] = this.Position.Serialize();
            }

            return settings;
        }
        /// <summary>
        /// Serializes the templates.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> SerializeTemplates()
        {
            // These templates are built separately from SerializeSettings. Only the entry stored
            // under TemplateName is read here.
            Dictionary<string, object> templates = new Dictionary<string, object>();

            string template;

            // If no template was stored under that key, the result is an empty dictionary. A
            // stored template is wrapped as a handler, so its text is emitted as script rather
            // than quoted.
            if (Templates.TryGetValue(TemplateName, out template))
            {
                templates["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = template
                };
            }

            return templates;
        }        
    }
}
