/*
 * Fluent builder for the grid's command-message texts. Each method copies one string into the
 * matching property of the settings object given to the constructor and returns the same builder,
 * so calls chain. Values are stored as given, with no check for null or empty. Calling a method
 * again overwrites the earlier text.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridMessagesCommandsSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object shared with the caller; every method writes into it in place, so its
        /// owner sees each change at once.
        /// </summary>
        private readonly GridMessagesCommandsSettings settings;

        public GridMessagesCommandsSettingsBuilder(GridMessagesCommandsSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Cancel and CancelEdit set separate properties, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public GridMessagesCommandsSettingsBuilder Cancel(string value)
        {
            settings.Cancel = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder CancelEdit(string value)
        {
            settings.CancelEdit = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Create(string value)
        {
            settings.Create = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Destroy(string value)
        {
            settings.Destroy = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Edit(string value)
        {
            settings.Edit = value;

            return this;
        }

        /// <summary>
        /// Add and Create are likewise distinct properties, and each needs its own call.
        /// </summary>
        public GridMessagesCommandsSettingsBuilder Add(string value)
        {
            settings.Add = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Excel(string value)
        {
            settings.Excel = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Save(string value)
        {
            settings.Save = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Search(string value)
        {
            settings.Search = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Update(string value)
        {
            settings.Update = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Sort(string value)
        {
            settings.Sort = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Filter(string value)
        {
            settings.Filter = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder Group(string value)
        {
            settings.Group = value;

            return this;
        }

        public GridMessagesCommandsSettingsBuilder ColumnChooser(string value)
        {
            settings.ColumnChooser = value;

            return this;
        }

        /// <summary>
        /// Last setter in the chain; like the rest, passing null stores null.
        /// </summary>
        public GridMessagesCommandsSettingsBuilder SelectAll(string value)
        {
            settings.SelectAll = value;

            return this;
        }
    }
}
