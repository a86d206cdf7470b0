/*
 * Fluent setup of the wizard's format messages. ValueAxis, XAxis and YAxis each wrap one nested
 * settings object of the held container in its own child builder. Each runs the caller's delegate
 * on that builder at once and returns this, so the three can be chained in any order. A null
 * delegate throws NullReferenceException.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the format messages of the wizard: the value, X and Y axes.
    /// </summary>
    public class ChartWizardMessagesFormatSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Set once by the constructor; the three methods edit its nested objects rather than
        /// replacing them.
        /// </summary>
        private readonly ChartWizardMessagesFormatSettings container;

        public ChartWizardMessagesFormatSettingsBuilder(ChartWizardMessagesFormatSettings settings)
        {
            container = settings;
        }

        public ChartWizardMessagesFormatSettingsBuilder<T> ValueAxis(Action<ChartWizardMessagesFormatValueAxisSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesFormatValueAxisSettingsBuilder<T>(container.ValueAxis));
            return this;
        }

        public ChartWizardMessagesFormatSettingsBuilder<T> XAxis(Action<ChartWizardMessagesFormatXAxisSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesFormatXAxisSettingsBuilder<T>(container.XAxis));
            return this;
        }

        public ChartWizardMessagesFormatSettingsBuilder<T> YAxis(Action<ChartWizardMessagesFormatYAxisSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesFormatYAxisSettingsBuilder<T>(container.YAxis));
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface member. The inner GetType() binds to object.GetType and not to this
        /// member, because explicit implementations can't be reached by simple name, so the call
        /// does not recurse.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
