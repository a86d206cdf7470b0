/*
 * Configures a MultiSelect on top of the list builder base. Scalar setters overwrite one component
 * property per call. The Action-taking methods wrap a nested settings object of the component in a
 * sub-builder and run the lambda immediately. Value is the only setter that transforms its input,
 * turning any non-generic sequence into a sequence of objects. Each method returns this builder so
 * calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the MultiSelect widget.
    /// </summary>
    public class MultiSelectBuilder : ListBuilderBase<MultiSelect, MultiSelectBuilder>
    {
        public MultiSelectBuilder(MultiSelect component) : base(component)
        {
        }

        public MultiSelectBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public MultiSelectBuilder AutoClose(bool value)
        {
            Component.AutoClose = value;
            return this;
        }

        public MultiSelectBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public MultiSelectBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public MultiSelectBuilder DownArrow(bool value)
        {
            Component.DownArrow = value;
            return this;
        }

        public MultiSelectBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public MultiSelectBuilder HighlightFirst(bool value)
        {
            Component.HighlightFirst = value;
            return this;
        }

        public MultiSelectBuilder MaxSelectedItems(int value)
        {
            // The limit is stored as given; nothing here compares it with the number of values
            // passed to Value.
            Component.MaxSelectedItems = value;
            return this;
        }

        public MultiSelectBuilder MinLength(int value)
        {
            // MinLength and EnforceMinLength are stored separately; setting one does not set the
            // other.
            Component.MinLength = value;
            return this;
        }

        public MultiSelectBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public MultiSelectBuilder TagMode(MultiSelectTagMode value)
        {
            Component.TagMode = value;
            return this;
        }

        public MultiSelectBuilder TagTemplate(string value)
        {
            // TagTemplate and ItemTemplate are separate properties, so each must be set on its
            // own.
            Component.TagTemplate = value;
            return this;
        }

        public MultiSelectBuilder ItemTemplate(string value)
        {
            Component.ItemTemplate = value;
            return this;
        }

        public MultiSelectBuilder EnforceMinLength(bool value)
        {
            Component.EnforceMinLength = value;
            return this;
        }

        public MultiSelectBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public MultiSelectBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public MultiSelectBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public MultiSelectBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public MultiSelectBuilder Messages(Action<MessagesSettingsBuilder> configurator)
        {
            // Shares MessagesSettingsBuilder with the multi-column combo box and edits this
            // component's Messages object in place.
            configurator(new MessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public MultiSelectBuilder Label(Action<MultiSelectLabelSettingsBuilder> configurator)
        {
            // The lambda edits Component.LabelSettings through a builder made for the MultiSelect,
            // not the LabelSettingsBuilder that the MaskedTextBox uses.
            configurator(new MultiSelectLabelSettingsBuilder(Component.LabelSettings));
            return this;
        }

        public MultiSelectBuilder Popup(Action<MultiSelectPopupSettingsBuilder> configurator)
        {
            // The popup and virtual settings are edited in place on the component's existing
            // objects, so options set in separate calls add up.
            configurator(new MultiSelectPopupSettingsBuilder(Component.Popup));
            return this;
        }

        public MultiSelectBuilder Virtual(Action<MultiSelectVirtualSettingsBuilder> configurator)
        {
            configurator(new MultiSelectVirtualSettingsBuilder(Component.Virtual));
            return this;
        }

        public MultiSelectBuilder PrefixOptions(Action<MultiSelectPrefixOptionsSettingsBuilder> configurator)
        {
            configurator(new MultiSelectPrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public MultiSelectBuilder SuffixOptions(Action<MultiSelectSuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new MultiSelectSuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }

        public MultiSelectBuilder Events(Action<MultiSelectEventBuilder> configurator)
        {
            // Handlers are written into the component's Events dictionary, keyed by event name.
            configurator(new MultiSelectEventBuilder(Component.Events));
            return this;
        }

        public MultiSelectBuilder Value(System.Collections.IEnumerable values)
        {
            // Null stays null. Otherwise Enumerable.Cast<object> wraps the sequence without
            // copying it, so the stored value is enumerated afresh each time it is read, and later
            // changes to the source collection show through. For example, an int[] {1, 2} is
            // stored as a sequence that yields the boxed values 1 and 2.
            Component.Value = values == null ? null : System.Linq.Enumerable.Cast<object>(values);
            return this;
        }
    }
}
