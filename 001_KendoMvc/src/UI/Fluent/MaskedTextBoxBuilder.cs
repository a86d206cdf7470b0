/*
 * Configures a MaskedTextBox by writing to the component held by the base builder. Scalar setters
 * overwrite one property each. The Action-taking methods wrap a nested settings object of the
 * component in a sub-builder and run the caller's lambda on it at once. Every method returns the
 * same builder so calls chain, and a later call to the same setter replaces the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the MaskedTextBox widget.
    /// </summary>
    public class MaskedTextBoxBuilder : WidgetBuilderBase<MaskedTextBox, MaskedTextBoxBuilder>
    {
        public MaskedTextBoxBuilder(MaskedTextBox component) : base(component)
        {
        }

        public MaskedTextBoxBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public MaskedTextBoxBuilder Mask(string value)
        {
            Component.Mask = value;
            return this;
        }

        public MaskedTextBoxBuilder PromptChar(string value)
        {
            Component.PromptChar = value;
            return this;
        }

        public MaskedTextBoxBuilder Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        public MaskedTextBoxBuilder ClearPromptChar(bool value)
        {
            Component.ClearPromptChar = value;
            return this;
        }

        public MaskedTextBoxBuilder UnmaskOnPost(bool value)
        {
            Component.UnmaskOnPost = value;
            return this;
        }

        public MaskedTextBoxBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public MaskedTextBoxBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public MaskedTextBoxBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public MaskedTextBoxBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public MaskedTextBoxBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public MaskedTextBoxBuilder Label(Action<LabelSettingsBuilder> configurator)
        {
            // The lambda runs immediately and edits the object the component already holds in
            // Label, not a fresh one.
            configurator(new LabelSettingsBuilder(Component.Label));
            return this;
        }

        public MaskedTextBoxBuilder PrefixOptions(Action<MaskedTextBoxPrefixOptionsSettingsBuilder> configurator)
        {
            // The prefix and suffix builders likewise edit the component's own PrefixOptions and
            // SuffixOptions objects in place.
            configurator(new MaskedTextBoxPrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public MaskedTextBoxBuilder SuffixOptions(Action<MaskedTextBoxSuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new MaskedTextBoxSuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }

        public MaskedTextBoxBuilder Events(Action<MaskedTextBoxEventBuilder> configurator)
        {
            // Handlers are written into the component's Events dictionary, keyed by event name.
            configurator(new MaskedTextBoxEventBuilder(Component.Events));
            return this;
        }

        public MaskedTextBoxBuilder Enable(bool value)
        {
            // The method named Enable sets the Enabled property.
            Component.Enabled = value;
            return this;
        }

        public MaskedTextBoxBuilder Rules(Action<IDictionary<char, string>> configurator)
        {
            // Creates a dictionary only when the component has none, so repeated Rules calls add
            // to or change the same dictionary instead of discarding earlier rules. For example,
            // Rules(r => r['~'] = "a") followed by Rules(r => r['#'] = "b") leaves both keys. If
            // this line created the Dictionary, calling r.Add with a key already present throws
            // ArgumentException, while assigning through the indexer replaces the value.
            Component.Rules = Component.Rules ?? new Dictionary<char, string>();
            configurator(Component.Rules);
            return this;
        }
    }
}
