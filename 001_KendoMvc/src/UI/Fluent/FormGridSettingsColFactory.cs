/*
 * Collects column entries for a form grid. Add creates a new FormGridSettingsCol, appends it to
 * the list passed to the constructor, and returns a builder bound to it.
 */
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
namespace Kendo.Mvc.UI.Fluent
{
    public class FormGridSettingsColFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<FormGridSettingsCol> container;
        public FormGridSettingsColFactory(List<FormGridSettingsCol> container)
        {
            this.container = container;
        }
        /// <summary>
        /// Each call adds exactly one entry, whether or not it is configured afterwards.
        /// </summary>
        public virtual FormGridSettingsColBuilder<T> Add()
        {
            var item = new FormGridSettingsCol();
            container.Add(item);
            return new FormGridSettingsColBuilder<T>(item);
        }
    }
}
