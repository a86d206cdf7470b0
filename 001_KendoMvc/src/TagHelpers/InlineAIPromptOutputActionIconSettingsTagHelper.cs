namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The tag helper for the <see cref="OutputActionIconSettings"/> class.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "output-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class InlineAIPromptOutputActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the InlineAIPromptOutputActionIconSettingsTagHelper class.
        /// </summary>
        public InlineAIPromptOutputActionIconSettingsTagHelper()
            : base()
        {
        }

        /// <summary>
        /// <para>Sets the name of the FontIcon/SvgIconthat will be rendered.</para>
        /// <para>To use a Kendo SvgIcon specify one of the names from the
        /// Icons section in the official Kendo UI design system site.</para>
        /// <para>To use a Kendo FontIcon specify one of the names from
        /// Web Font Icons page in the official Kendo
        /// UI documentation site.</para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// <para>Specifies the visual appearance of the button.</para>
        /// <para>The supported predefined values are:</para>
        /// <div class="table-holder"><table><caption>
        /// <tr><th>Field Name</th><th>Description</th></tr><tr><td>ErrorOnAccent</td>
        /// <td class="description-column">Specifies a red circular background that has white icon inside and results in a high contrast style.
        /// This maps to the err-on-accent theme color.
        /// </td></tr>
        /// <tr><td>ErrorOnAccentSubtle</td>
        /// <td class="description-column">Specifies a red circular background that has red icon inside and results in a subtle style.
        /// This maps to the err-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>Error</td>
        /// <td class="description-column">Specifies a red circular background that has red icon inside and results in a high contrast style.
        /// This maps to the err-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>InfoOnAccentSubtle</td>
        /// <td class="description-column">Specifies a cyan circular background that has cyan icon inside and results in a subtle style.
        /// This maps to the info-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>InfoOnAccent</td>
        /// <td class="description-column">Specifies a cyan circular background that has white icon inside and results in a high contrast style.
        /// This maps to the info-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Info</td>
        /// <td class="description-column">Specifies a cyan circular background that has cyan icon inside and results in a high contrast style.
        /// This maps to the info-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>SuccessOnAccentSubtle</td>
        /// <td class="description-column">Specifies a green circular background that has green icon inside and results in a subtle style.
        /// This maps to the success-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>SuccessOnAccent</td>
        /// <td class="description-column">Specifies a green circular background that has white icon inside and results in a high contrast style.
        /// This maps to the success-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Success</td>
        /// <td class="description-column">Specifies a green circular background that has green icon inside and results in a high contrast style.
        /// This maps to the success-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>WarningOnAccentSubtle</td>
        /// <td class="description-column">Specifies a yellow circular background that has yellow icon inside and results in a subtle style.
        /// This maps to the warning-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>WarningOnAccent</td>
        /// <td class="description-column">Specifies a yellow circular background that has white icon inside and results in a high contrast style.
        /// This maps to the warning-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Warning</td>
        /// <td class="description-column">Specifies a yellow circular background that has yellow icon inside and results in a high contrast style.
        /// This maps to the warning-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>InverseOnAccentSubtle</td>
        /// <td class="description-column">Specifies an inverse circular background that has inverse icon inside and results in a subtle style.
        /// This maps to the inverse-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>InverseOnAccent</td>
        /// <td class="description-column">Specifies an inverse circular background that has white icon inside and results in a high contrast style.
        /// This maps to the inverse-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Inverse</td>
        /// <td class="description-column">Specifies an inverse circular background that has inverse icon inside and results in a high contrast style.
        /// This maps to the inverse-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>SecondaryOnAccentSubtle</td>
        /// <td class="description-column">Specifies a secondary circular background that has secondary icon inside and results in a subtle style.
        /// This maps to the secondary-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>SecondaryOnAccent</td>
        /// <td class="description-column">Specifies a secondary circular background that has white icon inside and results in a high contrast style.
        /// This maps to the secondary-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>Secondary</td>
        /// <td class="description-column">Specifies a secondary circular background that has secondary icon inside and results in a high contrast style.
        /// This maps to the secondary-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>BaseOnAccentSubtle</td>
        /// <td class="description-column">Specifies a base circular background that has base icon inside and results in a subtle style.
        /// This maps to the base-on-accent-subtle theme color.
        /// </td></tr>
        /// <tr><td>BaseOnAccent</td>
        /// <td class="description-column">Specifies a base circular background that has white icon inside and results in a high contrast style.
        /// This maps to the base-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Base</td>
        /// <td class="description-column">Specifies a base circular background that has base icon inside and results in a high contrast style.
        /// This maps to the base-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>AmbientOnAccentSubtle</td>
        /// <td class="description-column">Specifies an ambient circular background that has ambient icon inside and results in a subtle style.
        /// This maps to the ambient-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>AmbientOnAccent</td>
        /// <td class="description-column">Specifies an ambient circular background that has a rgba(10, 10, 10, 0.5) color icon inside and results in a high contrast style.
        /// This maps to the ambient-on-accent theme color.
        /// </td></tr>
        /// <tr><td>Ambient</td>
        /// <td class="description-column">Specifies an ambient circular background that has ambient icon inside and results in a high contrast style.
        /// This maps to the ambient-on-subtle theme color.
        /// </td></tr>
        /// <tr><td>Custom</td>
        /// <td class="description-column">Customize colors through CSS variables.</td></tr>
        /// </table></div>
        /// <para>The default value is <code>null</code>. When this value is set, it overrides the <code>theme color</code> property of the icon.</para>
        /// </summary>
        public string Variant { get; set; }

        /// <summary>
        /// Initializes the inner TagHelper.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            // Registration happens before base.Init, so the context already holds this instance by
            // the time the base initialization runs.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Processes the current inner TagHelper.
        /// </summary>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base.ProcessAsync, so anything nested under this
            // element is evaluated before the base processing step runs.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets the inner widget of the parent TagHelper.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(OutputActionTagHelper);
            // The parent is looked up by its Type key in context.Items. When no
            // OutputActionTagHelper has registered under that key, this method does nothing and
            // the icon settings are silently dropped.
            if (context.Items.ContainsKey(parentType))
            {
                // The "as" cast gives null when the stored item is not an OutputActionTagHelper,
                // so the entry under this key must hold the parent tag helper itself.
                var parent = context.Items[parentType] as OutputActionTagHelper;

                // The parent keeps a reference to this instance rather than a copy, so Name and
                // Variant are read from this object when the parent builds its own settings. A
                // second icon element under the same output-action replaces the first, because
                // each one assigns to the same property.
                parent.IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the current object to a dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // A new dictionary is built on every call, so callers never share or mutate a cached
            // result.
            var result = new Dictionary<string, object>();

            // A key is written only when the value is non-null and passes HasValue. Unset
            // properties are left out of the dictionary instead of being sent as null, so the
            // client falls back to its own defaults. For example, Name "sparkle" with Variant null
            // yields { "name": "sparkle" }.
            if (Name?.HasValue() == true) { result["name"] = Name; }
            // Variant is passed through as given, with no check against the predefined values
            // listed above. Any string, including "Custom", reaches the client unchanged.
            if (Variant?.HasValue() == true) { result["variant"] = Variant; }

            // When neither Name nor Variant has a value, the result is an empty dictionary, never
            // null.
            return result;
        }
    }
}
