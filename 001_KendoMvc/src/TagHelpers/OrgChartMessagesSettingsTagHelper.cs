namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The tag helper for the OrgChart messages configuration.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("messages", ParentTag = "kendo-orgchart", TagStructure = TagStructure.WithoutEndTag)]

    public class OrgChartMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgChartMessagesSettingsTagHelper"/> class.
        /// </summary>
        public OrgChartMessagesSettingsTagHelper()
        {
        }

        /// <summary>
        /// Synchronously executes the OrgChartMessagesSettingsTagHelper with the specified context and output.
        /// </summary>
        /// <param name="context">Contains the information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Fills the stack with itself.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type as the key in the shared context items, so it must
            // have registered itself under typeof(OrgChartTagHelper) before this runs.
            var parentTagHelperType = typeof(OrgChartTagHelper);

            // Without a registered OrgChart parent the messages are dropped without error. When
            // several messages tags are nested, each assignment replaces the last, so the last one
            // processed wins.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as OrgChartTagHelper).Messages = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point that returns the same dictionary SerializeSettings builds.
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the label of the OrgChart node. The label is used if there is no label or labelTemplate defined in the data items.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Sets the text of the Add button in the edit popup.
        /// </summary>
        public string Create { get; set; }

        /// <summary>
        /// Sets the text of the menu item which opens the edit popup.
        /// </summary>
        public string Edit { get; set; }

        /// <summary>
        /// Sets the text of the menu item which opens the delete dialog.
        /// </summary>
        public string Destroy { get; set; }

        /// <summary>
        /// Sets the text inside the delete dialog.
        /// </summary>
        public string DestroyContent { get; set; }

        /// <summary>
        /// Sets the title of the delete dialog.
        /// </summary>
        public string DestroyTitle { get; set; }

        /// <summary>
        /// Sets the text of the Cancel button in the edit popup.
        /// </summary>
        public string Cancel { get; set; }

        /// <summary>
        /// Sets the text of the Save button in the edit popup.
        /// </summary>
        public string Save { get; set; }

        /// <summary>
        /// Sets the aria-label of the menu button.
        /// </summary>
        public string MenuLabel { get; set; }

        /// <summary>
        /// Sets the aria-label of the upload avatar button.
        /// </summary>
        public string UploadAvatar { get; set; }

        /// <summary>
        /// Sets the text of the choice Parent.
        /// </summary>
        public string Parent { get; set; }

        /// <summary>
        /// Sets the text of the inputs label "Name".
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the text of the inputs label "Title".
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Sets the text of the choice None.
        /// </summary>
        public string None { get; set; }

        /// <summary>
        /// Sets the aria-label of the expand button.
        /// </summary>
        public string Expand { get; set; }

        /// <summary>
        /// Sets the aria-label of the collapse button.
        /// </summary>
        public string Collapse { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary on every call, so changing the result never affects this tag
            // helper.
            var result = new Dictionary<string, object>();

            // For a null string the null-conditional call gives null, and comparing it with true
            // gives false, so HasValue is never called on null. Each unset text is left out, not
            // written as null, and when nothing is set the result is empty. Keys are the camelCase
            // forms of the property names, for example MenuLabel = "Options" gives {"menuLabel":
            // "Options"}.
            if (Label?.HasValue() == true)
            {
                result["label"] = Label;
            }

            if (Create?.HasValue() == true)
            {
                result["create"] = Create;
            }

            if (Edit?.HasValue() == true)
            {
                result["edit"] = Edit;
            }

            if (Destroy?.HasValue() == true)
            {
                result["destroy"] = Destroy;
            }

            if (DestroyContent?.HasValue() == true)
            {
                result["destroyContent"] = DestroyContent;
            }

            if (DestroyTitle?.HasValue() == true)
            {
                result["destroyTitle"] = DestroyTitle;
            }

            if (Cancel?.HasValue() == true)
            {
                result["cancel"] = Cancel;
            }

            if (Save?.HasValue() == true)
            {
                result["save"] = Save;
            }

            if (MenuLabel?.HasValue() == true)
            {
                result["menuLabel"] = MenuLabel;
            }

            if (UploadAvatar?.HasValue() == true)
            {
                result["uploadAvatar"] = UploadAvatar;
            }

            if (Parent?.HasValue() == true)
            {
                result["parent"] = Parent;
            }

            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Title?.HasValue() == true)
            {
                result["title"] = Title;
            }

            if (None?.HasValue() == true)
            {
                result["none"] = None;
            }

            if (Expand?.HasValue() == true)
            {
                result["expand"] = Expand;
            }

            if (Collapse?.HasValue() == true)
            {
                result["collapse"] = Collapse;
            }

            return result;
        }
    }
}
