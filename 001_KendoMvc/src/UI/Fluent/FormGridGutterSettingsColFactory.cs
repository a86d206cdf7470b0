/*
 * Adds gutter column entries to a list owned by the caller and hands back a builder for each new
 * entry.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    public class FormGridGutterSettingsColFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<FormGridGutterSettingsCol> container;

        public FormGridGutterSettingsColFactory(List<FormGridGutterSettingsCol> container)
        {
            this.container = container;
        }

        /// <exclude />
        System.Type IHideObjectMembers.GetType()
        {
            return this.GetType();
        }

        /// <summary>
        /// The item joins the list before it is configured, so it stays in the list even if the
        /// returned builder is never used.
        /// </summary>
        public virtual FormGridGutterSettingsColBuilder<T> Add()
        {
            var item = new FormGridGutterSettingsCol();

            container.Add(item);

            return new FormGridGutterSettingsColBuilder<T>(item);
        }
    }
}
