/*
 * Collects gutter row entries for a form grid. Add appends a new FormGridGutterSettingsRow to the
 * constructor's list and returns a builder over that entry.
 */
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
namespace Kendo.Mvc.UI.Fluent
{
    public class FormGridGutterSettingsRowFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<FormGridGutterSettingsRow> container;
        public FormGridGutterSettingsRowFactory(List<FormGridGutterSettingsRow> container)
        {
            this.container = container;
        }
        /// <summary>
        /// An Add call with no follow-up still leaves a default entry in the list, and entries keep
        /// the order of the calls.
        /// </summary>
        public virtual FormGridGutterSettingsRowBuilder<T> Add()
        {
            var item = new FormGridGutterSettingsRow();
            container.Add(item);
            return new FormGridGutterSettingsRowBuilder<T>(item);
        }
    }
}
