/*
 * Collects the action child tags of an upload dialog's settings and hands itself to the enclosing
 * upload settings tag helper. The constructor gives the collection base a new empty list.
 * AddSelfToParent stores this instance on the parent's Actions property. The parent later walks
 * these entries with Select when it serializes, and the Actions property exposes the base
 * collection's list to callers.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper counterpart of <see cref="FileManager.DialogsSettings.UploadSettings.ActionsSettingsFactory" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("actions", ParentTag = "upload")]
    [RestrictChildren("action")]
    [SuppressTagRendering]
    public class FileManagerDialogsUploadSettingsActionsTagHelper : TagHelperCollectionBase<FileManagerDialogsUploadSettingsActionTagHelper>
    {
        /// <summary>
        /// Each instance creates its own list and passes it to the base collection, so entries are
        /// not shared between two separate upload tags.
        /// </summary>
        public FileManagerDialogsUploadSettingsActionsTagHelper() : base(new List<FileManagerDialogsUploadSettingsActionTagHelper>()) { }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(FileManagerDialogsUploadSettingsTagHelper);

            // The parent is found by its Type key in context.Items. If no upload settings tag
            // helper is stored there, nothing is assigned and these actions never reach any
            // serialized output.
            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerDialogsUploadSettingsTagHelper)context.Items[parentKey]).Actions = this;
            }
        }

        /// <summary>
        /// Gets a reference to the list of child elements.
        /// </summary>
        public IList<FileManagerDialogsUploadSettingsActionTagHelper> Actions
        {
            get { return InternalRef; }
        }
    }
}
