/*
 * Configures a MultiColumnComboBox on top of the drop-down list builder base. Scalar setters
 * overwrite one component property each. The Action-taking methods wrap a nested part of the
 * component in a sub-builder and run the lambda right away. Columns are appended through a factory
 * that shares the component's Columns list, and event handlers go into the component's Events
 * dictionary. Each method returns this builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the MultiColumnComboBox widget.
    /// </summary>
    public class MultiColumnComboBoxBuilder : DropDownListBuilderBase<MultiColumnComboBox, MultiColumnComboBoxBuilder>
    {
        public MultiColumnComboBoxBuilder(MultiColumnComboBox component) : base(component)
        {
        }

        public MultiColumnComboBoxBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public MultiColumnComboBoxBuilder CascadeFrom(string value)
        {
            // CascadeFrom, CascadeFromField and CascadeFromParentField are stored independently;
            // nothing here checks that they are set together.
            Component.CascadeFrom = value;
            return this;
        }

        public MultiColumnComboBoxBuilder CascadeFromField(string value)
        {
            Component.CascadeFromField = value;
            return this;
        }

        public MultiColumnComboBoxBuilder CascadeFromParentField(string value)
        {
            Component.CascadeFromParentField = value;
            return this;
        }

        public MultiColumnComboBoxBuilder CascadeOnCustomValue(bool value)
        {
            Component.CascadeOnCustomValue = value;
            return this;
        }

        public MultiColumnComboBoxBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public MultiColumnComboBoxBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public MultiColumnComboBoxBuilder DropDownWidth(string value)
        {
            Component.DropDownWidth = value;
            return this;
        }

        public MultiColumnComboBoxBuilder HighlightFirst(bool value)
        {
            Component.HighlightFirst = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public MultiColumnComboBoxBuilder SelectedIndex(int value)
        {
            // The index is stored as given, with no range or sign check.
            Component.SelectedIndex = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Suggest(bool value)
        {
            Component.Suggest = value;
            return this;
        }

        public MultiColumnComboBoxBuilder SyncValueAndText(bool value)
        {
            Component.SyncValueAndText = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        public MultiColumnComboBoxBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public MultiColumnComboBoxBuilder FilterFields(string[] value)
        {
            // Keeps the array reference itself, so changes the caller makes to that array later
            // are seen by the component.
            Component.FilterFields = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public MultiColumnComboBoxBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public MultiColumnComboBoxBuilder Messages(Action<MessagesSettingsBuilder> configurator)
        {
            // Edits the component's existing Messages object. The same MessagesSettingsBuilder
            // type serves the MultiSelect builder as well.
            configurator(new MessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public MultiColumnComboBoxBuilder Columns(Action<MultiColumnComboBoxColumnFactory> configurator)
        {
            // The factory receives the Columns list itself, so each Add in the lambda appends a
            // column in call order, and a second Columns call appends more columns. For example,
            // Columns(c => { c.Add().Field("Name"); c.Add().Field("Id"); }) yields two columns,
            // Name and then Id.
            configurator(new MultiColumnComboBoxColumnFactory(Component.Columns));
            return this;
        }

        public MultiColumnComboBoxBuilder PrefixOptions(Action<PrefixOptionsSettingsBuilder> configurator)
        {
            // Uses the general prefix and suffix settings builders, not the ones made for the
            // MaskedTextBox, and edits the component's own objects in place.
            configurator(new PrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public MultiColumnComboBoxBuilder SuffixOptions(Action<SuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new SuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }

        public MultiColumnComboBoxBuilder Events(Action<MultiColumnComboBoxEventBuilder> configurator)
        {
            // Handlers are written into the component's Events dictionary by the event builder.
            configurator(new MultiColumnComboBoxEventBuilder(Component.Events));
            return this;
        }
    }
}
