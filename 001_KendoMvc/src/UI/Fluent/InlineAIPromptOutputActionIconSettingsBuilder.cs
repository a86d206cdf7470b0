using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the icon settings of an output action button.
    /// </summary>
    public class InlineAIPromptOutputActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Settings object supplied by the caller. Every setter writes straight into it, and the
        /// builder keeps no state of its own.
        /// </summary>
        private readonly InlineAIPromptOutputActionIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="InlineAIPromptOutputActionIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The icon settings to configure.</param>
        public InlineAIPromptOutputActionIconSettingsBuilder(InlineAIPromptOutputActionIconSettings settings)
        {
            // There is no null check, so a null settings argument fails only when the first setter
            // runs.
            container = settings;
        }

        /// <summary>
        /// Defines the icon name.
        /// </summary>
        /// <param name="value">The icon name of the output action button.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Icon(i => i.Name("star-fill")))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptOutputActionIconSettingsBuilder Name(string value)
        {
            // The name is stored as given. Null or empty is not rejected, and a later call
            // overwrites an earlier one.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Defines the icon variant.
        /// </summary>
        /// <param name="value">The icon variant. Accepts <c>"outline"</c> or <c>"fill"</c>. Default is <c>null</c>, resulting in the "outline" variant.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Icon(i => i.Name("star-fill").Variant("fill")))))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptOutputActionIconSettingsBuilder Variant(string value)
        {
            // The value is not checked against "outline" or "fill", so any string, including null,
            // is stored.
            container.Variant = value;

            return this;
        }
    }
}
