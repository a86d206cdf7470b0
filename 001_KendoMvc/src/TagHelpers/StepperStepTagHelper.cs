/*
 * Holds the options of one step of a stepper and adds itself to the enclosing steps collection,
 * which StepperTagHelper serializes into its steps setting. Serialize builds the step's client
 * options only from the properties that were set. The icon and success icon settings children can
 * replace the plain icon names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One step of a Stepper tag.
    /// </summary>
    [HtmlTargetElement("step", ParentTag = "steps", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class StepperStepTagHelper : TagHelperCollectionItemBase
    {
        public string Label { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public StepperStepIconSettingsTagHelper IconSettings { get; set; }

        public string SuccessIcon { get; set; }

        [HtmlAttributeNotBound]
        public StepperStepSuccessIconSettingsTagHelper SuccessIconSettings { get; set; }

        public bool? Error { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Optional { get; set; }

        public string Url { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no steps tag registered under its type, the step is not added anywhere.
            if (context.Items.ContainsKey(typeof(StepperStepsTagHelper)))
            {
                (context.Items[typeof(StepperStepsTagHelper)] as StepperStepsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Icon settings replace the plain icon string under the same key when they serialize
            // to at least one entry. For example, an icon name given together with an icon
            // settings child yields the settings dictionary, not the name. Empty settings leave
            // the name in place.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (SuccessIcon.HasValue())
            {
                settings["successIcon"] = SuccessIcon;
            }

            // The same rule applies to the success icon: non-empty settings override the
            // SuccessIcon string.
            if (SuccessIconSettings != null)
            {
                var successIconSettingsJson = SuccessIconSettings.Serialize();
                if (successIconSettingsJson.Any())
                {
                    settings["successIcon"] = successIconSettingsJson;
                }
            }

            // The nullable booleans are stored as given, so an explicit false is written and only
            // unset values are left out.
            if (Error.HasValue)
            {
                settings["error"] = Error;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Optional.HasValue)
            {
                settings["optional"] = Optional;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            return settings;
        }
    }
}
