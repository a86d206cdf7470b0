/*
 * Sets the texts shown by a color gradient. Each method overwrites one string on the messages
 * object supplied to the constructor and returns this builder, so any subset can be set in any
 * order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the texts of a color gradient.
    /// </summary>
    public class ColorGradientMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly ColorGradientMessagesSettings container;

        public ColorGradientMessagesSettingsBuilder(ColorGradientMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The texts are stored exactly as passed, and null or empty strings are accepted without a
        /// check.
        /// </summary>
        public ColorGradientMessagesSettingsBuilder ContrastRatio(string value)
        {
            container.ContrastRatio = value;
            return this;
        }

        /// <summary>
        /// Fail and Pass are separate properties, and setting one leaves the other as it was.
        /// </summary>
        public ColorGradientMessagesSettingsBuilder Fail(string value)
        {
            container.Fail = value;
            return this;
        }

        public ColorGradientMessagesSettingsBuilder Pass(string value)
        {
            container.Pass = value;
            return this;
        }

        /// <summary>
        /// This method only sets the label text and does not change the gradient's Format.
        /// </summary>
        public ColorGradientMessagesSettingsBuilder ToggleFormat(string value)
        {
            container.ToggleFormat = value;
            return this;
        }

        /// <summary>
        /// Red, Green, Blue and Alpha each set only their own text, so a channel that is never set
        /// keeps whatever value the messages object already had.
        /// </summary>
        public ColorGradientMessagesSettingsBuilder Red(string value)
        {
            container.Red = value;
            return this;
        }

        public ColorGradientMessagesSettingsBuilder Green(string value)
        {
            container.Green = value;
            return this;
        }

        public ColorGradientMessagesSettingsBuilder Blue(string value)
        {
            container.Blue = value;
            return this;
        }

        public ColorGradientMessagesSettingsBuilder Alpha(string value)
        {
            container.Alpha = value;
            return this;
        }

        public ColorGradientMessagesSettingsBuilder Hex(string value)
        {
            container.Hex = value;
            return this;
        }
    }
}
