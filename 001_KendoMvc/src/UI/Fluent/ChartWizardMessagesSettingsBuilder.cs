/*
 * Fluent entry to the wizard's messages. Window and Format each wrap one nested settings object of
 * the held container in its child builder, run the caller's delegate on it right away and return
 * this. Format leads on to the value, X and Y axis format messages.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the wizard messages: the window title and the format messages.
    /// </summary>
    public class ChartWizardMessagesSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardMessagesSettings container;

        public ChartWizardMessagesSettingsBuilder(ChartWizardMessagesSettings settings)
        {
            container = settings;
        }

        public ChartWizardMessagesSettingsBuilder<T> Window(Action<ChartWizardMessagesWindowSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesWindowSettingsBuilder<T>(container.Window));
            return this;
        }

        public ChartWizardMessagesSettingsBuilder<T> Format(Action<ChartWizardMessagesFormatSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesFormatSettingsBuilder<T>(container.Format));
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface member; the inner GetType() binds to object.GetType, so the call does
        /// not loop back into itself.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
