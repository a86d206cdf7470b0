using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Determines the translations of the step indicator and action buttons labels.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("messages", ParentTag = "kendo-wizard", TagStructure = TagStructure.WithoutEndTag)]
    public class WizardMessagesSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        ///<summary>Gets or sets the Done property.</summary>
        public string Done { get; set; }
        ///<summary>Gets or sets the Next property.</summary>
        public string Next { get; set; }
        ///<summary>Gets or sets the Of property.</summary>
        public string Of { get; set; }
        ///<summary>Gets or sets the Previous property.</summary>
        public string Previous { get; set; }
        ///<summary>Gets or sets the Reset property.</summary>
        public string Reset { get; set; }
        ///<summary>Gets or sets the Step property.</summary>
        public string Step { get; set; }
        ///<summary>
        ///Returns dictionary with the current settings.
        ///</summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Hands this instance to the enclosing kendo-wizard through context.Items, keyed by the
        /// wizard's type. If no wizard entry is present, nothing is attached. A second messages tag
        /// replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardTagHelper).Messages = this;
            }
        }
        /// <summary>
        /// Writes only labels that are non-null and pass HasValue(). For a null string the ?.
        /// yields null, and == true turns that into false, so an unset label produces no key at
        /// all.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (Done?.HasValue() == true)
            {
                settings["done"] = Done;
            }
            if (Next?.HasValue() == true)
            {
                settings["next"] = Next;
            }
            if (Of?.HasValue() == true)
            {
                settings["of"] = Of;
            }
            if (Previous?.HasValue() == true)
            {
                settings["previous"] = Previous;
            }
            if (Reset?.HasValue() == true)
            {
                settings["reset"] = Reset;
            }
            if (Step?.HasValue() == true)
            {
                settings["step"] = Step;
            }
            return settings;
        }
    }
}
