/*
 * Configures a ComboBox through chained calls on its component. Plain options such as cascading
 * fields, filtering, selection and appearance are written directly to Component. Messages,
 * PrefixOptions, SuffixOptions and Events pass the component's existing nested objects to
 * sub-builders that a caller-supplied action fills in place. Each call overwrites only the
 * property it names.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the ComboBox widget.
    /// </summary>
    public class ComboBoxBuilder : DropDownListBuilderBase<ComboBox, ComboBoxBuilder>
    {
        public ComboBoxBuilder(ComboBox component) : base(component)
        {
        }

        /// <summary>
        /// The flag is stored as given, with no dependency on whether any other option has been
        /// set.
        /// </summary>
        public ComboBoxBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// CascadeFrom, CascadeFromField and CascadeFromParentField are three separate properties.
        /// Setting one does not set or clear the others, and none of the strings is checked here.
        /// </summary>
        public ComboBoxBuilder CascadeFrom(string value)
        {
            Component.CascadeFrom = value;
            return this;
        }

        public ComboBoxBuilder CascadeFromField(string value)
        {
            Component.CascadeFromField = value;
            return this;
        }

        public ComboBoxBuilder CascadeFromParentField(string value)
        {
            Component.CascadeFromParentField = value;
            return this;
        }

        public ComboBoxBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        /// <summary>
        /// The filter is stored as a plain string, so any value, including null, reaches the
        /// component unchanged.
        /// </summary>
        public ComboBoxBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        /// <summary>
        /// MinLength is not range-checked. EnforceMinLength is a separate flag that this method
        /// leaves untouched.
        /// </summary>
        public ComboBoxBuilder MinLength(int value)
        {
            Component.MinLength = value;
            return this;
        }

        /// <summary>
        /// The index is stored unchecked, so a negative value or one past the item count passes
        /// through as given.
        /// </summary>
        public ComboBoxBuilder SelectedIndex(int value)
        {
            Component.SelectedIndex = value;
            return this;
        }

        /// <summary>
        /// Text and SelectedIndex are independent, and setting one does not change the other in
        /// this builder.
        /// </summary>
        public ComboBoxBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        public ComboBoxBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public ComboBoxBuilder HighlightFirst(bool value)
        {
            Component.HighlightFirst = value;
            return this;
        }

        public ComboBoxBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public ComboBoxBuilder Suggest(bool value)
        {
            Component.Suggest = value;
            return this;
        }

        /// <summary>
        /// This is a plain flag that does not change the Text or Value settings here.
        /// </summary>
        public ComboBoxBuilder SyncValueAndText(bool value)
        {
            Component.SyncValueAndText = value;
            return this;
        }

        /// <summary>
        /// This sets only the flag. The MinLength value itself comes from a separate call.
        /// </summary>
        public ComboBoxBuilder EnforceMinLength(bool value)
        {
            Component.EnforceMinLength = value;
            return this;
        }

        public ComboBoxBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public ComboBoxBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public ComboBoxBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public ComboBoxBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// The messages builder wraps Component.Messages, so repeated Messages calls edit the same
        /// object.
        /// </summary>
        public ComboBoxBuilder Messages(Action<MessagesSettingsBuilder> configurator)
        {
            configurator(new MessagesSettingsBuilder(Component.Messages));
            return this;
        }

        /// <summary>
        /// PrefixOptions and SuffixOptions use separate settings objects and separate builder
        /// types, so each side is configured on its own.
        /// </summary>
        public ComboBoxBuilder PrefixOptions(Action<ComboBoxPrefixOptionsSettingsBuilder> configurator)
        {
            configurator(new ComboBoxPrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public ComboBoxBuilder SuffixOptions(Action<ComboBoxSuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new ComboBoxSuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }

        /// <summary>
        /// Every Events call writes into the same Component.Events dictionary.
        /// </summary>
        public ComboBoxBuilder Events(Action<ComboBoxEventBuilder> configurator)
        {
            configurator(new ComboBoxEventBuilder(Component.Events));
            return this;
        }
    }
}
