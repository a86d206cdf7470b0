/*
 * Reads FileManager toolbar attributes, collects the nested items and overflow tag helpers, and
 * turns them all into one toolbar settings dictionary. The items and overflow children set the
 * Items and Overflow properties themselves. AddSelfToParent stores this toolbar in the Toolbar
 * property of the enclosing FileManager tag helper found in context.Items. SerializeSettings
 * writes items and overflow only when their own serialization is non-empty, and passes each event
 * name through CreateHandler.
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
using System.Linq;
using System.Linq.Expressions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Kendo UI TagHelper for FileManager.
    /// </summary>
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("toolbar", ParentTag = "kendo-filemanager", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.RestrictChildren("items", "overflow")]
    [SuppressTagRendering]
    public class FileManagerToolbarSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new <see cref="FileManagerToolbarSettingsTagHelper"/> instance.
        /// </summary>
        public FileManagerToolbarSettingsTagHelper()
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
            var parentTagHelperType = typeof(FileManagerTagHelper);
            // The FileManager is looked up by its tag helper's type; if no such entry exists, the
            // toolbar is not attached to any FileManager.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as FileManagerTagHelper).Toolbar = this;
            }
        }

        /// <summary>
        /// Serializes the current instance of the <see cref="FileManagerToolbarSettingsTagHelper"/> class.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary />
        public bool? Enabled { get; set; }

        /// <summary>
        /// Not bound from markup; it is set by the nested items tag helper and stays null when the
        /// toolbar has no items element.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
        public FileManagerToolbarSettingsItemsTagHelper Items { get; set; }

        /// <summary />
        public string Click { get; set; }

        /// <summary />
        public string Close { get; set; }

        /// <summary />
        public string Open { get; set; }

        /// <summary />
        public string Toggle { get; set; }

        /// <summary>
        /// Set by the nested overflow tag helper rather than from an attribute; it stays null when
        /// no overflow element is present.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
        public FileManagerToolbarOverflowSettingsTagHelper Overflow { get; set; }

        /// <summary />
        public string OverflowClose { get; set; }

        /// <summary />
        public string OverflowOpen { get; set; }

        internal System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            if (Items != null)
            {
                // Select is deferred, so Any serializes only the first item to test for content,
                // and the stored value is the unevaluated query. Each item's Serialize runs again
                // every time that value is enumerated. An items element with no item children adds
                // no key.
                var items = Items.Select(i => i.Serialize());
                if (items.Any())
                {
                    settings["items"] = items;
                }
            }
            if (Click != null && Click.HasValue())
            {
                // Click, Close, Open and Toggle are handler names; each is written through
                // CreateHandler and left out when null or rejected by HasValue.
                settings["click"] = CreateHandler(Click);
            }
            if (Close != null && Close.HasValue())
            {
                settings["close"] = CreateHandler(Close);
            }
            if (Open != null && Open.HasValue())
            {
                settings["open"] = CreateHandler(Open);
            }
            if (Toggle != null && Toggle.HasValue())
            {
                settings["toggle"] = CreateHandler(Toggle);
            }

            if (Overflow != null)
            {
                var overflow = Overflow.Serialize();
                // An overflow element with none of its settings set serializes to an empty
                // dictionary and adds no "overflow" key.
                if (overflow.Any())
                {
                    settings["overflow"] = overflow;
                }
            }
            if (OverflowClose != null && OverflowClose.HasValue())
            {
                settings["overflowClose"] = CreateHandler(OverflowClose);
            }
            if (OverflowOpen != null && OverflowOpen.HasValue())
            {
                settings["overflowOpen"] = CreateHandler(OverflowOpen);
            }

            return settings;
        }
    }
}
