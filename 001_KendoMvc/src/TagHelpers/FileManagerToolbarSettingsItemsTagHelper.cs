/*
 * Groups the toolbar item tag helpers of a FileManager toolbar into one collection. The
 * constructor gives the base class a new empty list, and each item tag helper adds itself through
 * Add. AddSelfToParent then stores this collection in the Items property of the enclosing toolbar
 * tag helper, which serializes each item in turn.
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
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("items", ParentTag = "toolbar")]
    [Microsoft.AspNetCore.Razor.TagHelpers.RestrictChildren("item")]
    [SuppressTagRendering]
    public class FileManagerToolbarSettingsItemsTagHelper : TagHelperCollectionBase<FileManagerToolbarSettingsItemTagHelper>
    {
        /// <summary>
        /// Creates a new <see cref="FileManagerToolbarSettingsItemsTagHelper"/> instance.
        /// </summary>
        public FileManagerToolbarSettingsItemsTagHelper() : base(new List<FileManagerToolbarSettingsItemTagHelper>())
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
            var parentTagHelperType = typeof(FileManagerToolbarSettingsTagHelper);
            // The toolbar is looked up by its tag helper's type; with no toolbar entry in
            // context.Items, the collection is left unattached.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as FileManagerToolbarSettingsTagHelper).Items = this;
            }
        }

        /// <summary>
        /// Exposes InternalRef from the base class, typed as a list of item tag helpers.
        /// </summary>
        public IList<FileManagerToolbarSettingsItemTagHelper> Items => InternalRef;
    }
}
