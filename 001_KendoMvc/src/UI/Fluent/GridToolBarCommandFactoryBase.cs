/*
 * Creates toolbar commands and adds each one to the shared toolbar settings. Most methods set a
 * name and take the button text from the command messages, then return a builder that wraps the
 * same command object, so later builder calls change the registered command. Create and Save also
 * turn on grid editing. Methods that return void add commands that cannot be configured further.
 * Each call makes a new command object, so calling a method twice adds two commands.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridToolBarCommandFactoryBase<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Shared with the settings builder and with the grid that reads the commands.
        /// </summary>
        private readonly GridToolBarSettings<T> settings;
        /// <summary>
        /// Holds the default button texts; it is only read here.
        /// </summary>
        private readonly GridMessagesCommandsSettings messagesCommandsSettings;

        public GridToolBarCommandFactoryBase(GridToolBarSettings<T> settings, GridMessagesCommandsSettings messagesSettings) : base()
        {
            this.settings = settings;
            messagesCommandsSettings = messagesSettings;
        }

        public GridToolBarCommandBuilder<T> Create()
        {
            // The text comes from the messages settings and can be replaced later through the
            // returned builder.
            var command = new GridToolBarCreateCommand<T>
            {
                Name = "create",
                Text = messagesCommandsSettings.Create
            };

            settings.Commands.Add(command);
            // Adding a create button also turns on editing on the grid itself.
            settings.Grid.Editable.Enabled = true;
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> Excel()
        {
            var command = new GridToolBarExcelCommand<T>
            {
                Name = "excel",
                Text = messagesCommandsSettings.Excel
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        /// <summary>
        /// Only the name is set here; any text has to come through the returned builder.
        /// </summary>
        public GridToolBarCommandBuilder<T> Pdf()
        {
            var command = new GridToolBarPdfCommand<T>
            {
                Name = "pdf",
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarSaveCommandBuilder<T> Save()
        {
            // Save stores two labels, one for saving and one for cancelling, rather than a single
            // Text.
            var command = new GridToolBarSaveCommand<T>
            {
                Name = "save",
                SaveText = messagesCommandsSettings.Save,
                CancelText = messagesCommandsSettings.Cancel
            };

            settings.Commands.Add(command);

            // The cancel command is built from the save command and added right after it, so one
            // Save call adds two commands.
            var cancelCommand = new GridToolBarCancelCommand<T>(command)
            {
                Name = "cancel",
            };

            settings.Commands.Add(cancelCommand);
            settings.Grid.Editable.Enabled = true;
            // The returned builder wraps only the save command; the cancel command gets no builder
            // of its own.
            return new GridToolBarSaveCommandBuilder<T>(command);
        }

        public GridToolBarCustomCommandBuilder<T> Custom()
        {
            // Custom sets no name or text, so everything is left to the returned builder.
            var command = new GridToolBarCustomCommand<T>();
            settings.Commands.Add(command);
            return new GridToolBarCustomCommandBuilder<T>(command);
        }

        public GridToolBarSearchCommandBuilder<T> Search()
        {
            var command = new GridToolBarSearchCommand<T>
            {
                Name = "search",
                Text = messagesCommandsSettings.Search
            };

            settings.Commands.Add(command);
            return new GridToolBarSearchCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> Columns()
        {
            // Columns and ColumnChooser use the same message text but differ in name and command
            // type.
            var command = new GridToolBarColumnsCommand<T>
            {
                Name = "columns",
                Text = messagesCommandsSettings.ColumnChooser
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> ColumnChooser()
        {
            var command = new GridToolBarColumnChooserCommand<T>
            {
                Name = "columnChooser",
                Text = messagesCommandsSettings.ColumnChooser
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarFilterCommandBuilder<T> Filter()
        {
            var command = new GridToolBarFilterCommand<T>
            {
                Name = "filter",
                Text = messagesCommandsSettings.Filter
            };

            settings.Commands.Add(command);
            return new GridToolBarFilterCommandBuilder<T>(command);
        }

        public GridToolBarSortCommandBuilder<T> Sort()
        {
            var command = new GridToolBarSortCommand<T>
            {
                Name = "sort",
                Text = messagesCommandsSettings.Sort
            };

            settings.Commands.Add(command);
            return new GridToolBarSortCommandBuilder<T>(command);
        }

        public GridToolBarGroupCommandBuilder<T> Group()
        {
            var command = new GridToolBarGroupCommand<T>
            {
                Name = "group",
                Text = messagesCommandsSettings.Group
            };

            settings.Commands.Add(command);
            return new GridToolBarGroupCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> CancelEdit()
        {
            // CancelEdit, Update, Destroy and Edit set only Text, taken from the matching message.
            var command = new GridToolBarCancelEditCommand<T>
            {
                Text = messagesCommandsSettings.CancelEdit
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> Update()
        {
            var command = new GridToolBarUpdateCommand<T>
            {
                Text = messagesCommandsSettings.Update
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> Destroy()
        {
            var command = new GridToolBarDestroyCommand<T>
            {
                Text = messagesCommandsSettings.Destroy
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public GridToolBarCommandBuilder<T> Edit()
        {
            var command = new GridToolBarEditCommand<T>
            {
                Text = messagesCommandsSettings.Edit
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public void Separator()
        {
            var command = new GridToolBarSeparatorCommand<T>
            {
                Name = "separator",
                Type = CommandType.Separator.ToString().ToLower()
            };

            settings.Commands.Add(command);
        }

        /// <summary>
        /// Spacer works like Separator, and its Type becomes "spacer".
        /// </summary>
        public void Spacer()
        {
            var command = new GridToolBarSpacerCommand<T>
            {
                Name = "spacer",
                Type = CommandType.Spacer.ToString().ToLower()
            };

            settings.Commands.Add(command);
        }

        public void Paste()
        {
            var command = new GridToolBarPasteCommand<T>
            {
                Name = "paste"
            };

            settings.Commands.Add(command);
        }

        public void SelectAll()
        {
            // The text is set from the messages even though no builder is returned.
            var command = new GridToolBarSelectAllCommand<T>
            {
                Name = "selectAll",
                Text = messagesCommandsSettings.SelectAll
            };

            settings.Commands.Add(command);
        }

        public GridToolBarCommandBuilder<T> AIAssistant()
        {
            var command = new GridToolBarAIAssistantCommand<T>
            {
                Name = "aiassistant"
            };

            settings.Commands.Add(command);
            return new GridToolBarCommandBuilder<T>(command);
        }

        public void SmartBox()
        {
            // Unlike the other commands, this one is not generic over the model type.
            var command = new GridToolBarSmartBoxCommand
            {
                Name = "smartbox"
            };

            settings.Commands.Add(command);
        }
    }
}
