using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Chainable setters over the label settings passed to the constructor; values are stored as
    /// given.
    /// </summary>
    public class DropDownTreeLabelSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownTreeLabelSettings container;

        public DropDownTreeLabelSettingsBuilder(DropDownTreeLabelSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the content of the label.
        /// </summary>
        public DropDownTreeLabelSettingsBuilder Content(string value)
        {
            container.Content = value;

            return this;
        }

        /// <summary>
        /// Specifies whether the <code>label</code> should be a floating label (if it gets rendered at all - set in templates like "outline" and "fill").
        /// </summary>
        public DropDownTreeLabelSettingsBuilder Floating(bool value)
        {
            // Only matters when the label is rendered at all, as in the "outline" and "fill"
            // templates.
            container.Floating = value;

            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
