namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the fluent API for configuring the SpeechToTextButton component.
    /// </summary>
    public class SpeechToTextButtonBuilder : WidgetBuilderBase<SpeechToTextButton, SpeechToTextButtonBuilder>
    {
        /// <summary>
        /// This keeps the same instance that was passed to the base constructor, already typed as
        /// SpeechToTextButton. The component-specific setters below write through it, while the
        /// look and events setters go through Component.
        /// </summary>
        private readonly SpeechToTextButton container;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpeechToTextButtonBuilder"/> class.
        /// </summary>
        /// <param name="component">The component instance.</param>
        public SpeechToTextButtonBuilder(SpeechToTextButton component)
            : base(component)
        {
            container = component;
        }


        /// <summary>
        /// Specifies whether the component is enabled.
        /// </summary>
        /// <param name="value">If set to false, it does not get updated based on the browser's speech recognition availability.</param>
        public SpeechToTextButtonBuilder Enable(bool value)
        {
            // When false, the button does not switch its own enabled state based on whether the
            // browser supports speech recognition.
            container.Enable = value;
            // Returning the same builder lets the calls be chained. The other configuration
            // methods here do the same.
            return this;
        }

        /// <summary>
        /// Specifies the CSS class name of the [SVG Icon]({% slug svgicons_kendo-ui %}#kendo-svgicon) that is rendered in the SpeechToTextButton.
        /// </summary>
        /// <param name="icon">The icon.</param>
        public SpeechToTextButtonBuilder Icon(string icon)
        {
            // Only the Icon property is set here, not IconSettings. This overload and the
            // configurator overload can both be used on one button. If this overload is called
            // twice, the last value wins.
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// Configures the icon settings for the speech-to-text button.
        /// </summary>
        /// <param name="configurator">The action to configure the icon settings.</param>
        public SpeechToTextButtonBuilder Icon(Action<SpeechToTextButtonIconSettingsBuilder> configurator )
        {
            // The configurator runs right away, against the IconSettings object the component
            // already has, so whatever it sets is applied to the component directly. A null
            // configurator throws NullReferenceException when it is invoked. Calling this overload
            // again sets more values on the same settings and does not start from empty.
            configurator(new SpeechToTextButtonIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Specifies the CSS class name of the [SVG Icon]({% slug svgicons_kendo-ui %}#kendo-svgicon) that is rendered in the SpeechToTextButton when voice recognition is actively listening.
        /// </summary>
        /// <param name="stopIcon">The stop icon.</param>
        public SpeechToTextButtonBuilder StopIcon(string stopIcon)
        {
            // Sets StopIcon, the icon shown while the button is listening. StopIconSettings is
            // left untouched.
            container.StopIcon = stopIcon;

            return this;
        }

        /// <summary>
        /// Configures the stop icon settings for speech-to-text button.
        /// </summary>
        /// <param name="configurator">The action to configure icon settings.</param>
        public SpeechToTextButtonBuilder StopIcon(Action<SpeechToTextButtonStopIconSettingsBuilder> configurator)
        {
            // Works the same way as the Icon configurator overload, but it writes to
            // StopIconSettings. Settings made for the normal icon are neither read nor changed
            // here.
            configurator(new SpeechToTextButtonStopIconSettingsBuilder(container.StopIconSettings));
            return this;
        }

        /// <summary>
        /// Specifies the language spoken by the user.
        /// </summary>
        /// <param name="value">The language code.</param>
        public SpeechToTextButtonBuilder Lang(string value)
        {
            // The language code is stored as given and is not checked against known codes.
            container.Lang = value;
            return this;
        }

        /// <summary>
        /// Specifies if the voice recognition should continuously listen.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Continuous(true);
        /// </example>
        /// </summary>
        /// <param name="value">The continuous flag.</param>
        public SpeechToTextButtonBuilder Continuous(bool value)
        {
            // With Continuous true, the Result handler can fire several times in one listening
            // session.
            container.Continuous = value;
            return this;
        }

        /// <summary>
        /// Specifies if interim results should be returned.
        /// If set to true, the results will be returned while the user is speaking, and they might change.
        /// Those are the results recognized so far and they may not include the latest interpretation. You can use an instance of the <see cref="SpeechToTextButtonEventBuilder.Result"/> event 
        /// to handle the result and the <see cref="SpeechToTextButtonEventArgs.IsFinal"/> method to establish if these are final results.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .InterimResults(true);
        /// </example>
        /// </summary>
        /// <param name="value">True to include interim results; otherwise, false.</param>
        public SpeechToTextButtonBuilder InterimResults(bool value)
        {
            // Interim results only make a difference to handlers that are attached through the
            // Result event.
            container.InterimResults = value;
            return this;
        }

        /// <summary>
        /// Specifies the maximum alternative results to be returned by the speech recognition API (SpeechRecognition.maxAlternatives). 
        /// You can create an instance of the <see cref="SpeechToTextButtonEventBuilder.Result"/> event to handle the result and the <see cref="SpeechToTextButtonEventArgs.IsFinal"/> method to establish if these are final results.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .MaxAlternatives(2);
        /// </example>
        /// </summary>
        /// <param name="value">The maximum number of alternative results.</param>
        public SpeechToTextButtonBuilder MaxAlternatives(double value)
        {
            // The value is stored as it is given. It is not rounded or range-checked here, so a
            // value such as 2.5 or 0 reaches the client unchanged.
            container.MaxAlternatives = value;
            return this;
        }

        /// <summary>
        /// Configures the localizable messages.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Messages(messages => messages
        ///         .Start("Start")
        ///         .Stop("Stop")
        ///     );
        /// </example>
        /// </summary>
        /// <param name="configurator">An action exposing the <see cref="SpeechToTextButtonMessagesSettings"/></param>
        public SpeechToTextButtonBuilder Messages(Action<SpeechToTextButtonMessagesSettingsBuilder> configurator)
        {
            // The messages builder writes straight into the component's Messages object. A null
            // configurator throws NullReferenceException when it is invoked.
            configurator(new SpeechToTextButtonMessagesSettingsBuilder(container.Messages));
            return this;
        }

        /// <summary>
        /// Specifies the integration mode that determines how the font icon is fetched: <see cref="IntegrationMode.Web"/> - from a CDN via a link to a CSS file and <see cref="IntegrationMode.Script"/> - via JavaScript from an internal resource
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .IntegrationMode(IntegrationMode.Script);
        /// </example>
        /// </summary>
        /// <param name="value"></param>
        public SpeechToTextButtonBuilder IntegrationMode(IntegrationMode value)
        {
            // This only decides how the font icon is loaded. It does not change which icon is
            // shown.
            container.IntegrationMode = value;
            return this;
        }

        /// <summary>
        /// Specifies the <see cref="ComponentSize">size style</see> of the component.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Size(ComponentSize.Large);
        /// </example>
        /// </summary>
        /// <param name="value">The size style value.</param>
        public SpeechToTextButtonBuilder Size(ComponentSize? value)
        {
            // The parameter is nullable, and null is stored as given. Rounded, FillMode and
            // ThemeColor below follow the same rule.
            Component.Size = value;
            return this;
        }

        /// <summary>
        /// Specifies the <see cref="Rounded">border radius style</see> of the component.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Rounded(Rounded.Full);
        /// </example>
        /// </summary>
        /// <param name="value">The border radius style value.</param>
        public SpeechToTextButtonBuilder Rounded(Rounded? value)
        {
            Component.Rounded = value;
            return this;
        }

        /// <summary>
        /// Defines the fill mode of the component. In addition to the predefined options of <see cref="ButtonFillMode"/>, you can use a valid CSS background-color value such as "#ccc", "red", "rgba(200, 10, 0, 0.5)", etc.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .FillMode(ButtonFillMode.Gradient);
        /// </example>
        /// </summary>
        /// <param name="value">The fill mode value.</param>
        public SpeechToTextButtonBuilder FillMode(ButtonFillMode? value)
        {
            // Only ButtonFillMode values are accepted here, so a raw CSS colour string cannot be
            // passed through this overload.
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// Specifies the component <see cref="ThemeColor">theme color</see>. Themes provide 'primary', 'secondary', 'tertiary', 'info', 'success', 'warning', 'error', 'dark', 'light', and 'inverse' colors.
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .ThemeColor(ThemeColor.Secondary);
        /// </example>
        /// </summary>
        /// <param name="value">The theme color value.</param>
        public SpeechToTextButtonBuilder ThemeColor(ThemeColor? value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// Used to configure client events
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .Start("onStart")
        ///        .End("onEnd")
        ///        .Result("onResult")
        ///        .Error("onError")
        ///        .Click("onClick");
        /// </example>
        /// </summary>
        /// <param name="configurator">An action exposing the <see cref="SpeechToTextButtonEventBuilder"/></param>
        public SpeechToTextButtonBuilder Events(Action<SpeechToTextButtonEventBuilder> configurator)
        {
            // The handlers go into the component's own events dictionary. Each one is stored under
            // its client event name, so every call made inside the configurator shows up on the
            // component with no separate step.
            configurator(new SpeechToTextButtonEventBuilder(Component.Events));
            return this;
        }
    }

    /// <summary>
    /// Speech to text button client events.
    /// <example>
    /// @(Html.Kendo().SpeechToTextButton()
    ///       .Name("speech")
    ///       .Events(events => events
    ///           .Start("onStart")
    ///           .End("onEnd")
    ///           .Result("onResult")
    ///           .Error("onError")
    ///           .Click("onClick");
    /// </example>
    /// </summary>
    public class SpeechToTextButtonEventBuilder : EventBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeechToTextButtonEventBuilder"/> class.
        /// </summary>
        /// <param name="events">The events.</param>
        public SpeechToTextButtonEventBuilder(IDictionary<string, object> events) : base(events)
        { }

        /// <summary>
        /// Sets the handler for the “start” event.
        /// Fires when the SpeechRecognition.Start method is called.
        /// The application can call the prevent method to prevent the start of voice recognition (which will cause the end event to fire instead).
        /// </summary>
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .Start("onStart")
        /// </example>
        /// <param name="handler">The handler name.</param>
        public SpeechToTextButtonEventBuilder Start(string handler)
        {
            // "start", "end", "result", "error" and "click" are lower-case client event names.
            // Each string passed to Handler must match the name the client-side button listens
            // for, or the handler is never attached.
            Handler("start", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the “end” event.
        /// Fires when voice recognition stops for any reason (e.g., when the user stops talking, and also if the Stop() method is called).
        /// </summary>
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .End("onEnd")
        /// </example>
        /// <param name="handler">The handler name.</param>
        public SpeechToTextButtonEventBuilder End(string handler)
        {
            Handler("end", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the “result” event.
        /// Fires when voice recognition is received.
        /// If the continuous flag is true and the user keeps talking, the result event is fired multiple times.
        /// This is determined by the Continuous property. To post or display interim results you need to specify that the InterimResults property is set to true.
        /// </summary> 
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .Result("onResult")
        /// </example>
        /// <param name="handler">The handler name.</param>
        public SpeechToTextButtonEventBuilder Result(string handler)
        {
            Handler("result", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the “error” event.
        /// Fires when a speech recognition error occurs.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .Error("onError")
        /// </example>
        /// <param name="handler">The handler instance.</param>
        public SpeechToTextButtonEventBuilder Error(string handler)
        {
            Handler("error", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the “click” event.
        /// Triggered when the user clicks the component.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .Click("onClick")
        /// </example>
        /// <param name="handler">The handler name.</param>
        public SpeechToTextButtonEventBuilder Click(string handler)
        {
            Handler("click", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the keydown event for the SpeechToTextButton.
        /// </summary>
        /// <example>
        /// @(Html.Kendo().SpeechToTextButton()
        ///     .Name("speech")
        ///     .Events(e => e
        ///        .KendoKeydown("onKeydown")
        /// </example>
        /// <param name="handler">The handler name with the code that will be executed.</param>
        public SpeechToTextButtonEventBuilder KendoKeydown(string handler)
        {
            // The key here is "kendoKeydown", not "keydown". It has to keep this exact casing,
            // because the handler is stored under that name and does not follow the method name.
            Handler("kendoKeydown", handler);
            return this;
        }
    }

    /// <summary>
    /// Provides a fluent API for configuring localizable messages in the <see cref="SpeechToTextButtonMessagesSettings"/>.
    /// </summary>
    public class SpeechToTextButtonMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly SpeechToTextButtonMessagesSettings container;

        /// <summary>
        /// Initializes a new instance of <see cref="SpeechToTextButtonMessagesSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The settings object to configure.</param>
        public SpeechToTextButtonMessagesSettingsBuilder(SpeechToTextButtonMessagesSettings settings)
        {
            // Every setter writes to this settings object. The builder keeps no values of its own,
            // so the last call for each message wins.
            container = settings;
        }

        /// <summary>
        /// Specifies the "unsupported" message displayed in the SpeechToTextButton.
        /// </summary>
        public SpeechToTextButtonMessagesSettingsBuilder Unsupported(string value)
        {
            // Null is stored as given. Start, Stop and NotInitialized follow the same rule.
            container.Unsupported = value;
            return this;
        }

        /// <summary>
        /// Specifies the "not initialized" message displayed in the SpeechToTextButton.
        /// </summary>
        public SpeechToTextButtonMessagesSettingsBuilder NotInitialized(string value)
        {
            container.NotInitialized = value;
            return this;
        }

        /// <summary>
        /// Specifies the "start" message displayed in the SpeechToTextButton.
        /// </summary>
        public SpeechToTextButtonMessagesSettingsBuilder Start(string value)
        {
            container.Start = value;
            return this;
        }

        /// <summary>
        /// Specifies the "stop" message displayed in the SpeechToTextButton.
        /// </summary>
        public SpeechToTextButtonMessagesSettingsBuilder Stop(string value)
        {
            container.Stop = value;
            return this;
        }
    }
}
