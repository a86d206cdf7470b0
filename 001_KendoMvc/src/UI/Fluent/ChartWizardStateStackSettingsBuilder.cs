/*
 * Writes the stack type into the ChartWizardStateStackSettings passed at construction; a later
 * Type call replaces the earlier value.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateStackSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateStackSettings container;

        public ChartWizardStateStackSettingsBuilder(ChartWizardStateStackSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateStackSettingsBuilder<T> Type(ChartStackType value)
        {
            container.Type = value;
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface implementation returning the runtime type from object.GetType.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
