using Kendo.Mvc.Infrastructure;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the popup that appears when a single output action has a non-null template.
    /// </summary>
    public class InlineAIPromptPopupSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// All setters write into this settings instance. Nothing is buffered in the builder.
        /// </summary>
        private readonly InlineAIPromptPopupSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="InlineAIPromptPopupSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The popup settings to configure.</param>
        public InlineAIPromptPopupSettingsBuilder(InlineAIPromptPopupSettings settings)
        {
            // There is no null check, so a null argument fails only when a setter runs.
            container = settings;
        }

        /// <summary>
        /// Defines the width of the popup in pixels. Default is <c>null</c>, resulting in an auto width.
        /// </summary>
        /// <param name="value">The width of the popup.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Template("<div class=\"demo-template\">Custom output</div>")))
        ///         .Popup(popup => popup.Width(400))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptPopupSettingsBuilder Width(double value)
        {
            // Only a double can be passed, so once this is called the null default (auto width)
            // cannot be restored through this builder. Zero or negative values are stored
            // unchecked.
            container.Width = value;

            return this;
        }

        /// <summary>
        /// Defines the height of the popup in pixels. Default is <c>null</c>, resulting in an auto height.
        /// </summary>
        /// <param name="value">The height of the popup.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Template("<div class=\"demo-template\">Custom output</div>")))
        ///         .Popup(popup => popup.Height(300))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptPopupSettingsBuilder Height(double value)
        {
            // As with Width, auto height is no longer reachable here after a call, and the value
            // is not range-checked.
            container.Height = value;

            return this;
        }

        /// <summary>
        /// Specifies the jQuery selector to append the popup element to. If set to <c>null</c>, the popup will be appended to the InlineAIPrompt element.
        /// </summary>
        /// <param name="value">A string value representing the jQuery selector. Default is <c>null</c>.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Template("<div class=\"demo-template\">Custom output</div>")))
        ///         .Popup(popup => popup.AppendTo(".demo-container"))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptPopupSettingsBuilder AppendTo(string value)
        {
            // Passing null restores the default of appending to the InlineAIPrompt element itself.
            container.AppendTo = value;

            return this;
        }

        /// <summary>
        /// Defines whether the popup has open and close animation. Set to <c>false</c> to disable the animation.
        /// </summary>
        /// <param name="value">If set to <c>true</c>, the animation will be enabled. Set to <c>false</c> to disable the animation.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Template("<div class=\"demo-template\">Custom output</div>")))
        ///         .Popup(popup => popup.Animation(false))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptPopupSettingsBuilder Animation(bool value)
        {
            // This writes through container.Animation, so that object must already exist. This
            // overload touches only Enabled and leaves the open and close settings as they are.
            container.Animation.Enabled = value;

            return this;
        }

        /// <summary>
        /// Configures the open and close animation of the popup.
        /// </summary>
        /// <param name="configurator">The action used to configure the animation settings of the <see cref="InlineAIPromptPopupSettings" />.</param>
        /// <example>
        /// <code lang="CS">
        /// <![CDATA[
        /// @(Html.Kendo().InlineAIPrompt()
        ///     .Output(output => output
        ///         .Actions(actions => actions
        ///             .Add(a => a
        ///                 .Command("Custom")
        ///                 .Template("<div class=\"demo-template\">Custom output</div>")))
        ///         .Popup(popup => popup
        ///             .Animation(animation => animation
        ///                 .Open(open => open.Duration(200).Effects(effects => effects.FadeIn()))
        ///                 .Close(close => close.Duration(200).Effects(effects => effects.FadeOut()))))))
        /// ]]>
        /// </code>
        /// </example>
        public InlineAIPromptPopupSettingsBuilder Animation(Action<PopupAnimationBuilder> configurator)
        {
            // The configurator runs immediately and edits the same animation object as the boolean
            // overload, so the later call wins for any setting both touch. A null configurator
            // throws when invoked.
            configurator(new PopupAnimationBuilder(container.Animation));

            return this;
        }
    }
}
