/*
 * Assigns text, color and font on the value-axis title settings handed to the constructor, one
 * property per call, and returns the builder so the calls can chain in any order.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateValueAxiTitleSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateValueAxiTitleSettings container;

        public ChartWizardStateValueAxiTitleSettingsBuilder(ChartWizardStateValueAxiTitleSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateValueAxiTitleSettingsBuilder<T> Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ChartWizardStateValueAxiTitleSettingsBuilder<T> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public ChartWizardStateValueAxiTitleSettingsBuilder<T> Font(string value)
        {
            container.Font = value;
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface implementation, visible only through IHideObjectMembers, returning
        /// the runtime type via object.GetType.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
