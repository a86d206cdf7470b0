/*
 * Fluent setup of the wizard's value axis label messages. Rotation wraps the container's Rotation
 * object in a child builder, runs the caller's delegate on it before returning, and returns this
 * for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the value axis label messages of the wizard.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardMessagesFormatValueAxisLabelsSettings container;

        public ChartWizardMessagesFormatValueAxisLabelsSettingsBuilder(ChartWizardMessagesFormatValueAxisLabelsSettings settings)
        {
            container = settings;
        }

        public ChartWizardMessagesFormatValueAxisLabelsSettingsBuilder<T> Rotation(Action<ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder<T>(container.Rotation));
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface member; the inner GetType() resolves to object.GetType, not back to
        /// this member, so there is no recursion.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
