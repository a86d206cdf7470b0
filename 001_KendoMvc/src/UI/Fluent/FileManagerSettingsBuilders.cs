/*
 * Fluent builders that fill in File Manager settings objects passed to their constructors. They
 * cover the breadcrumb and context-menu icons, the actions and layout of the move-confirm,
 * rename-prompt and upload dialogs, and the message texts of the move-confirm and rename-prompt
 * dialogs. Each builder keeps a reference to the settings object it was given, writes every call
 * straight into it and returns itself so calls chain. A dialog builder's Actions(configurator)
 * wraps the settings' Actions list in a factory. Each Add on that factory creates an action,
 * appends it to the list and returns a builder bound to that new action.
 */
using Kendo.Mvc.Infrastructure;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Writes icon Name and Variant into a FileManagerBreadcrumbDelimiterIconSettings owned by the
    /// caller.
    /// </summary>
    public class FileManagerBreadcrumbDelimiterIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds the caller's settings object rather than a copy, so every setter's change is
        /// visible to whoever passed it in; the constructor does no null check.
        /// </summary>
        private readonly FileManagerBreadcrumbDelimiterIconSettings container;

        public FileManagerBreadcrumbDelimiterIconSettingsBuilder(FileManagerBreadcrumbDelimiterIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stores the value as given with no validation; calling it again overwrites, so the last
        /// call wins.
        /// </summary>
        public FileManagerBreadcrumbDelimiterIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Same overwrite rule as Name: only the last Variant set is kept in the settings.
        /// </summary>
        public FileManagerBreadcrumbDelimiterIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Same Name/Variant pattern as the delimiter builder, writing into a
    /// FileManagerBreadcrumbRootIconSettings.
    /// </summary>
    public class FileManagerBreadcrumbRootIconSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerBreadcrumbRootIconSettings container;

        public FileManagerBreadcrumbRootIconSettingsBuilder(FileManagerBreadcrumbRootIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Last call wins, as with every setter in this file.
        /// </summary>
        public FileManagerBreadcrumbRootIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public FileManagerBreadcrumbRootIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Same Name/Variant pattern, writing into a FileManagerContextMenuItemIconSettings.
    /// </summary>
    public class FileManagerContextMenuItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerContextMenuItemIconSettings container;

        public FileManagerContextMenuItemIconSettingsBuilder(FileManagerContextMenuItemIconSettings settings)
        {
            container = settings;
        }

        public FileManagerContextMenuItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public FileManagerContextMenuItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }

    /// <summary>
    /// Configures one delete-confirm dialog action that a factory has already placed in its list,
    /// so changes made here show up in that list entry.
    /// </summary>
    public class FileManagerDialogsDeleteConfirmSettingsActionBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsDeleteConfirmSettingsAction container;

        public FileManagerDialogsDeleteConfirmSettingsActionBuilder(FileManagerDialogsDeleteConfirmSettingsAction settings)
        {
            container = settings;
        }

        public FileManagerDialogsDeleteConfirmSettingsActionBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Writes the delegate into TemplateDelegate on the action's existing Action member. It
        /// touches no other property, so a HandlerName set by the string overload is left in place.
        /// </summary>
        public FileManagerDialogsDeleteConfirmSettingsActionBuilder Action(Func<object, object> handler)
        {
            container.Action.TemplateDelegate = handler;
            return this;
        }

        /// <summary>
        /// Writes only HandlerName on the same Action member the delegate overload uses. Calling
        /// both overloads leaves both values set; this builder does not choose between them.
        /// </summary>
        public FileManagerDialogsDeleteConfirmSettingsActionBuilder Action(string handler)
        {
            container.Action.HandlerName = handler;
            return this;
        }

        /// <summary>
        /// Stores the flag as given; nothing here checks how many actions in the list are marked
        /// primary.
        /// </summary>
        public FileManagerDialogsDeleteConfirmSettingsActionBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }
    }

    /// <summary>
    /// Adds delete-confirm actions to a list supplied by the caller, one new action per Add call.
    /// </summary>
    public class FileManagerDialogsDeleteConfirmSettingsActionFactory : IHideObjectMembers
    {
        /// <summary>
        /// The caller's list itself, not a copy, so Add grows the list the caller holds.
        /// </summary>
        private readonly System.Collections.Generic.List<FileManagerDialogsDeleteConfirmSettingsAction> container;

        public FileManagerDialogsDeleteConfirmSettingsActionFactory(System.Collections.Generic.List<FileManagerDialogsDeleteConfirmSettingsAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Each call appends exactly one new, unconfigured action. For example, two calls leave two
        /// more entries in call order, each with its own builder. The method is virtual, so
        /// subclasses may change this.
        /// </summary>
        public virtual FileManagerDialogsDeleteConfirmSettingsActionBuilder Add()
        {
            var action = new FileManagerDialogsDeleteConfirmSettingsAction();

            // The action goes into the list before any builder call runs. It stays there even if
            // the returned builder is never used.
            container.Add(action);

            // The builder wraps the same instance that was added, so Text, Action and Primary
            // calls made after Add change the stored entry.
            return new FileManagerDialogsDeleteConfirmSettingsActionBuilder(action);
        }
    }

    /// <summary>
    /// Move-confirm counterpart of the delete-confirm action builder, with the same Text, Action
    /// and Primary behaviour.
    /// </summary>
    public class FileManagerDialogsMoveConfirmSettingsActionBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsMoveConfirmSettingsAction container;

        public FileManagerDialogsMoveConfirmSettingsActionBuilder(FileManagerDialogsMoveConfirmSettingsAction settings)
        {
            container = settings;
        }

        public FileManagerDialogsMoveConfirmSettingsActionBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets only TemplateDelegate; a HandlerName set by the string overload stays as it was.
        /// </summary>
        public FileManagerDialogsMoveConfirmSettingsActionBuilder Action(Func<object, object> handler)
        {
            container.Action.TemplateDelegate = handler;
            return this;
        }

        public FileManagerDialogsMoveConfirmSettingsActionBuilder Action(string handler)
        {
            container.Action.HandlerName = handler;
            return this;
        }

        public FileManagerDialogsMoveConfirmSettingsActionBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }
    }

    /// <summary>
    /// Appends new move-confirm actions to the caller's list, one per Add call.
    /// </summary>
    public class FileManagerDialogsMoveConfirmSettingsActionFactory : IHideObjectMembers
    {
        private readonly System.Collections.Generic.List<FileManagerDialogsMoveConfirmSettingsAction> container;

        public FileManagerDialogsMoveConfirmSettingsActionFactory(System.Collections.Generic.List<FileManagerDialogsMoveConfirmSettingsAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Appends before returning so the entry exists even if the builder is discarded. Later
        /// calls on the builder change that same entry.
        /// </summary>
        public virtual FileManagerDialogsMoveConfirmSettingsActionBuilder Add()
        {
            var action = new FileManagerDialogsMoveConfirmSettingsAction();

            container.Add(action);

            return new FileManagerDialogsMoveConfirmSettingsActionBuilder(action);
        }
    }

    /// <summary>
    /// Sets the move-confirm dialog's width, title, closable flag, content and action list on a
    /// settings object owned by the caller.
    /// </summary>
    public class FileManagerDialogsMoveConfirmSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsMoveConfirmSettings container;

        public FileManagerDialogsMoveConfirmSettingsBuilder(FileManagerDialogsMoveConfirmSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stored as given with no range or sign check.
        /// </summary>
        public FileManagerDialogsMoveConfirmSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        public FileManagerDialogsMoveConfirmSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerDialogsMoveConfirmSettingsBuilder Closable(bool value)
        {
            container.Closable = value;
            return this;
        }

        public FileManagerDialogsMoveConfirmSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// Runs the configurator at once, a single time, with a factory over container.Actions. Add
        /// calls inside it append to the settings' own list without clearing what is already there.
        /// For example, calling Actions twice with one Add each leaves two entries.
        /// </summary>
        public FileManagerDialogsMoveConfirmSettingsBuilder Actions(Action<FileManagerDialogsMoveConfirmSettingsActionFactory> configurator)
        {
            configurator(new FileManagerDialogsMoveConfirmSettingsActionFactory(container.Actions));

            return this;
        }
    }

    /// <summary>
    /// Rename-prompt action builder, with the same Text, Action and Primary rules as the other
    /// dialog action builders.
    /// </summary>
    public class FileManagerDialogsRenamePromptSettingsActionBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsRenamePromptSettingsAction container;

        public FileManagerDialogsRenamePromptSettingsActionBuilder(FileManagerDialogsRenamePromptSettingsAction settings)
        {
            container = settings;
        }

        public FileManagerDialogsRenamePromptSettingsActionBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// The delegate and string overloads each write a single property of the Action member;
        /// neither clears the other.
        /// </summary>
        public FileManagerDialogsRenamePromptSettingsActionBuilder Action(Func<object, object> handler)
        {
            container.Action.TemplateDelegate = handler;
            return this;
        }

        public FileManagerDialogsRenamePromptSettingsActionBuilder Action(string handler)
        {
            container.Action.HandlerName = handler;
            return this;
        }

        public FileManagerDialogsRenamePromptSettingsActionBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }
    }

    /// <summary>
    /// Appends rename-prompt actions to the caller's list, one new action per Add call.
    /// </summary>
    public class FileManagerDialogsRenamePromptSettingsActionFactory : IHideObjectMembers
    {
        private readonly System.Collections.Generic.List<FileManagerDialogsRenamePromptSettingsAction> container;

        public FileManagerDialogsRenamePromptSettingsActionFactory(System.Collections.Generic.List<FileManagerDialogsRenamePromptSettingsAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// The returned builder and the list entry are the same object, so configuring it after Add
        /// changes the stored action.
        /// </summary>
        public virtual FileManagerDialogsRenamePromptSettingsActionBuilder Add()
        {
            var action = new FileManagerDialogsRenamePromptSettingsAction();

            container.Add(action);

            return new FileManagerDialogsRenamePromptSettingsActionBuilder(action);
        }
    }

    /// <summary>
    /// Fills the rename-prompt dialog settings; every setter overwrites its property, so the last
    /// value wins.
    /// </summary>
    public class FileManagerDialogsRenamePromptSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsRenamePromptSettings container;

        public FileManagerDialogsRenamePromptSettingsBuilder(FileManagerDialogsRenamePromptSettings settings)
        {
            container = settings;
        }

        public FileManagerDialogsRenamePromptSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        public FileManagerDialogsRenamePromptSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerDialogsRenamePromptSettingsBuilder Closable(bool value)
        {
            container.Closable = value;
            return this;
        }

        public FileManagerDialogsRenamePromptSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// Builds the factory over the existing container.Actions list, so actions added in the
        /// configurator are appended after any already present.
        /// </summary>
        public FileManagerDialogsRenamePromptSettingsBuilder Actions(Action<FileManagerDialogsRenamePromptSettingsActionFactory> configurator)
        {
            configurator(new FileManagerDialogsRenamePromptSettingsActionFactory(container.Actions));

            return this;
        }
    }

    /// <summary>
    /// Upload-dialog action builder; Text, Action and Primary write into the action held by a
    /// factory's list.
    /// </summary>
    public class FileManagerDialogsUploadSettingsActionBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsUploadSettingsAction container;

        public FileManagerDialogsUploadSettingsActionBuilder(FileManagerDialogsUploadSettingsAction settings)
        {
            container = settings;
        }

        public FileManagerDialogsUploadSettingsActionBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets only TemplateDelegate; a handler name set by the string overload stays as it was.
        /// </summary>
        public FileManagerDialogsUploadSettingsActionBuilder Action(Func<object, object> handler)
        {
            container.Action.TemplateDelegate = handler;
            return this;
        }

        public FileManagerDialogsUploadSettingsActionBuilder Action(string handler)
        {
            container.Action.HandlerName = handler;
            return this;
        }

        public FileManagerDialogsUploadSettingsActionBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }
    }

    /// <summary>
    /// Appends upload-dialog actions to the caller's list, one per Add call, in call order.
    /// </summary>
    public class FileManagerDialogsUploadSettingsActionFactory : IHideObjectMembers
    {
        private readonly System.Collections.Generic.List<FileManagerDialogsUploadSettingsAction> container;

        public FileManagerDialogsUploadSettingsActionFactory(System.Collections.Generic.List<FileManagerDialogsUploadSettingsAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Appending happens before the builder is returned, so an Add with no further calls still
        /// leaves a default action in the list.
        /// </summary>
        public virtual FileManagerDialogsUploadSettingsActionBuilder Add()
        {
            var action = new FileManagerDialogsUploadSettingsAction();

            container.Add(action);

            return new FileManagerDialogsUploadSettingsActionBuilder(action);
        }
    }

    /// <summary>
    /// Fills the upload dialog settings; same width, title, closable, content and actions pattern
    /// as the other dialog builders.
    /// </summary>
    public class FileManagerDialogsUploadSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsUploadSettings container;

        public FileManagerDialogsUploadSettingsBuilder(FileManagerDialogsUploadSettings settings)
        {
            container = settings;
        }

        public FileManagerDialogsUploadSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        public FileManagerDialogsUploadSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerDialogsUploadSettingsBuilder Closable(bool value)
        {
            container.Closable = value;
            return this;
        }

        public FileManagerDialogsUploadSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// Invokes the configurator synchronously, then returns this builder so chaining continues
        /// after the actions are set.
        /// </summary>
        public FileManagerDialogsUploadSettingsBuilder Actions(Action<FileManagerDialogsUploadSettingsActionFactory> configurator)
        {
            configurator(new FileManagerDialogsUploadSettingsActionFactory(container.Actions));

            return this;
        }
    }

    /// <summary>
    /// Sets the move-confirm dialog's message strings: title, content and the OK, cancel and close
    /// texts.
    /// </summary>
    public class FileManagerMessagesDialogsMoveConfirmSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesDialogsMoveConfirmSettings container;

        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder(FileManagerMessagesDialogsMoveConfirmSettings settings)
        {
            container = settings;
        }

        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder OkText(string value)
        {
            container.OkText = value;
            return this;
        }

        /// <summary>
        /// Stores the cancel text as given; an empty string or null is written through unchanged.
        /// </summary>
        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder Cancel(string value)
        {
            container.Cancel = value;
            return this;
        }

        /// <summary>
        /// Last call wins, as with the other message setters.
        /// </summary>
        public FileManagerMessagesDialogsMoveConfirmSettingsBuilder Close(string value)
        {
            container.Close = value;
            return this;
        }
    }

    /// <summary>
    /// Same five message strings as the move-confirm messages builder, written into
    /// FileManagerMessagesDialogsRenamePromptSettings.
    /// </summary>
    public class FileManagerMessagesDialogsRenamePromptSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesDialogsRenamePromptSettings container;

        public FileManagerMessagesDialogsRenamePromptSettingsBuilder(FileManagerMessagesDialogsRenamePromptSettings settings)
        {
            container = settings;
        }

        public FileManagerMessagesDialogsRenamePromptSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerMessagesDialogsRenamePromptSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public FileManagerMessagesDialogsRenamePromptSettingsBuilder OkText(string value)
        {
            container.OkText = value;
            return this;
        }

        public FileManagerMessagesDialogsRenamePromptSettingsBuilder Cancel(string value)
        {
            container.Cancel = value;
            return this;
        }

        /// <summary>
        /// Stores the value without checks and returns this so further message setters can chain.
        /// </summary>
        public FileManagerMessagesDialogsRenamePromptSettingsBuilder Close(string value)
        {
            container.Close = value;
            return this;
        }
    }
}
