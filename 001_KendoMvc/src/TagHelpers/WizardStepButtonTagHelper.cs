/*
 * Captures one action button of a wizard step from the wizard-step-button tag and turns its
 * attributes into a settings dictionary. The tag helper finds the enclosing
 * WizardStepButtonsTagHelper in context.Items under that parent's type and adds itself to the
 * parent's collection. Serialize delegates to SerializeSettings, which writes only the attributes
 * that were supplied.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Each step of the Wizard can have action buttons.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("wizard-step-button", ParentTag = "wizard-step-buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class WizardStepButtonTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        ///<summary>Gets or sets the Click property.</summary>
        public string Click { get; set; }
        ///<summary>Gets or sets the Enabled property.</summary>
        public bool? Enabled { get; set; }
        ///<summary>Gets or sets the Name property.</summary>
        public string Name { get; set; }
        ///<summary>Gets or sets the Primary property.</summary>
        public bool? Primary { get; set; }
        ///<summary>Gets or sets the Text property.</summary>
        public string Text { get; set; }
        ///<summary>
        ///Returns dictionary with the current settings.
        ///</summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// When no parent is stored under that type key, as with a tag used outside a
        /// wizard-step-buttons element, this does nothing.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardStepButtonsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardStepButtonsTagHelper).Add(this);
            }
        }
        internal Dictionary<string, object> SerializeSettings()
        {
            // Starts empty, so a button with no attributes serializes to an empty dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (Click?.HasValue() == true)
            {
                // The click value is passed through CreateHandler instead of being written as the
                // raw string.
                settings["click"] = CreateHandler(Click);
            }
            // Nullable booleans are written only when set, so Enabled = false yields "enabled":
            // false, while a missing attribute leaves no key at all.
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }
            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }
            return settings;
        }
    }
}
