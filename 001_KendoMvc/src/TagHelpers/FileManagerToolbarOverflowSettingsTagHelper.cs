/*
 * Lets a self-closing overflow element inside a FileManager toolbar carry four optional overflow
 * settings and attach itself to the enclosing toolbar tag helper, which later asks it for a
 * dictionary of the settings that were set. AddSelfToParent finds the toolbar through the
 * context.Items entry keyed by the toolbar tag helper's type and stores this instance in its
 * Overflow property. Serialize and SerializeSettings return the same dictionary, where each key
 * appears only when the matching nullable property has a value.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Kendo UI TagHelper for FileManager.
    /// </summary>
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("overflow", ParentTag = "toolbar", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerToolbarOverflowSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new <see cref="FileManagerToolbarOverflowSettingsTagHelper"/> instance.
        /// </summary>
        public FileManagerToolbarOverflowSettingsTagHelper()
        {
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            // The toolbar is found by its type key; without that entry no toolbar holds this
            // instance, so its settings are never serialized as part of a toolbar.
            var parentTagHelperType = typeof(FileManagerToolbarSettingsTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as FileManagerToolbarSettingsTagHelper).Overflow = this;
            }
        }

        /// <summary>
        /// Serializes the current instance of the <see cref="FileManagerToolbarOverflowSettingsTagHelper"/> class.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary />
        public ToolBarOverflowMode? Mode { get; set; }
        /// <summary />
        public ScrollButtonsType? ScrollButtons { get; set; }
        /// <summary />
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }
        /// <summary />
        public double? ScrollDistance { get; set; }

        internal System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is built on each call, so an instance with nothing set yields an
            // empty dictionary, which the toolbar then leaves out.
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            if (Mode.HasValue)
            {
                // Enum values are passed through the Serialize extension rather than stored
                // directly; an unset enum adds no key.
                settings["mode"] = Mode.Serialize();
            }
            if (ScrollButtons.HasValue)
            {
                settings["scrollButtons"] = ScrollButtons.Serialize();
            }
            if (ScrollButtonsPosition.HasValue)
            {
                settings["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }
            if (ScrollDistance.HasValue)
                settings["scrollDistance"] = ScrollDistance;


            return settings;
        }
    }
}
