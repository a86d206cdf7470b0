/*
 * Configures an Upload widget. Plain setters write one property of the Component and return this
 * builder. Async, Validation, Files and Events each wrap one of the component's own settings
 * objects or collections in a nested builder and run the configurator on it. Those settings are
 * therefore edited in place, and repeated calls build on what earlier calls set.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Upload widget.
    /// </summary>
    public class UploadBuilder : WidgetBuilderBase<Upload, UploadBuilder>
    {
        public UploadBuilder(Upload component) : base(component)
        {
        }

        public UploadBuilder Multiple(bool value)
        {
            Component.Multiple = value;
            return this;
        }

        public UploadBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public UploadBuilder ShowFileList(bool value)
        {
            Component.ShowFileList = value;
            return this;
        }

        public UploadBuilder Directory(bool value)
        {
            Component.Directory = value;
            return this;
        }

        public UploadBuilder DirectoryDrop(bool value)
        {
            Component.DirectoryDrop = value;
            return this;
        }

        public UploadBuilder DropZone(string value)
        {
            Component.DropZone = value;
            return this;
        }

        public UploadBuilder Async(Action<UploadAsyncSettingsBuilder> configurator)
        {
            // The builder edits Component.Async directly, so a second Async call keeps the values
            // the first call set and overwrites only those it sets again.
            configurator(new UploadAsyncSettingsBuilder(Component.Async));
            return this;
        }

        public UploadBuilder Validation(Action<UploadValidationSettingsBuilder> configurator)
        {
            configurator(new UploadValidationSettingsBuilder(Component.Validation));
            return this;
        }

        public UploadBuilder Files(Action<UploadFileFactory> configurator)
        {
            // Every Files call appends, through the factory, to the same Component.Files list, so
            // two calls add both sets of files.
            configurator(new UploadFileFactory(Component.Files));
            return this;
        }

        public UploadBuilder Events(Action<UploadEventBuilder> configurator)
        {
            // The event builder receives the component's own Events dictionary and passes it to
            // its base class.
            configurator(new UploadEventBuilder(Component.Events));
            return this;
        }
    }
}
