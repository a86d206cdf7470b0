using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the <c>SpeechToText</c> settings of Kendo UI InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptSpeechToTextSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Setters write straight into this settings instance, so values set here are visible to
        /// whoever owns it.
        /// </summary>
        private readonly InlineAIPromptSpeechToTextSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="InlineAIPromptSpeechToTextSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The speech to text settings to configure.</param>
        public InlineAIPromptSpeechToTextSettingsBuilder(InlineAIPromptSpeechToTextSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the speech to text integration mode. Speech to text is a browser feature which is in Beta. Working with Speech to text requires HTTPS. Default is <c>"full"</c>.
        /// </summary>
        /// <param name="value">The speech to text integration mode. Accepts <c>"full"</c> or <c>"voice"</c>.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .SpeechToText(stt => stt
        ///         .IntegrationMode("full"))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptSpeechToTextSettingsBuilder IntegrationMode(string value)
        {
            // The mode is not validated against "full" or "voice", so any string is stored.
            container.IntegrationMode = value;

            return this;
        }

        /// <summary>
        /// Sets the language the speech-to-text service should use. Default is <c>null</c>, resulting in the default browser language being used.
        /// </summary>
        /// <param name="value">The language code.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .SpeechToText(stt => stt
        ///         .Lang("en-US"))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptSpeechToTextSettingsBuilder Lang(string value)
        {
            // The language is passed through as given, with no language-code format check. Passing
            // null returns to the browser's default language.
            container.Lang = value;

            return this;
        }

        /// <summary>
        /// Specifies whether the speech-to-text service should continue listening after the user stops speaking. Default is <c>null</c>, resulting in <c>false</c>.
        /// </summary>
        /// <param name="value">Whether the speech-to-text service should continue listening.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .SpeechToText(stt => stt
        ///         .Continuous(true))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptSpeechToTextSettingsBuilder Continuous(bool value)
        {
            // This takes a non-nullable bool, so after any call the null default cannot be
            // restored here. Continuous(false) is stored explicitly rather than left null.
            container.Continuous = value;

            return this;
        }

        /// <summary>
        /// Controls whether interim (non-final) transcription results are returned. Default is <c>null</c>, resulting in <c>true</c>.
        /// </summary>
        /// <param name="value">Whether interim transcription results are returned.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .SpeechToText(stt => stt
        ///         .InterimResults(true))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptSpeechToTextSettingsBuilder InterimResults(bool value)
        {
            // As with Continuous, an explicit value replaces the null default, which stands for
            // true.
            container.InterimResults = value;

            return this;
        }

        /// <summary>
        /// Sets the maximum number of alternative transcription results the speech-to-text service can return for a recognized utterance. Default is <c>null</c>, resulting in <c>1</c>.
        /// </summary>
        /// <param name="value">The maximum number of alternative transcription results.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .SpeechToText(stt => stt
        ///         .MaxAlternatives(3))
        /// )
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptSpeechToTextSettingsBuilder MaxAlternatives(double value)
        {
            // The count is taken as a double and stored unchecked, so fractional, zero or negative
            // counts pass through. For example, 3 allows up to three alternatives per utterance.
            container.MaxAlternatives = value;

            return this;
        }
    }
}
