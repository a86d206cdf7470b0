namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents the client-side events of the upload.
    /// </summary>
    public class FileManagerUploadSettings : JsonObject
    {
        /// <summary>
        /// Gets the handler for the Cancel event.
        /// </summary>
        /// <value>
        /// The cancel.
        /// </value>
        public ClientHandlerDescriptor Cancel { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Clear event.
        /// </summary>
        /// <value>
        /// The clear.
        /// </value>
        public ClientHandlerDescriptor Clear { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Complete event.
        /// </summary>
        /// <value>
        /// The complete.
        /// </value>
        public ClientHandlerDescriptor Complete { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Error event.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public ClientHandlerDescriptor Error { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Pause event.
        /// </summary>
        /// <value>
        /// The pause.
        /// </value>
        public ClientHandlerDescriptor Pause { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Progress event.
        /// </summary>
        /// <value>
        /// The progress.
        /// </value>
        public ClientHandlerDescriptor Progress { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Resume event.
        /// </summary>
        /// <value>
        /// The resume.
        /// </value>
        public ClientHandlerDescriptor Resume { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Remove event.
        /// </summary>
        /// <value>
        /// The remove.
        /// </value>
        public ClientHandlerDescriptor Remove { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Select event.
        /// </summary>
        /// <value>
        /// The select.
        /// </value>
        public ClientHandlerDescriptor Select { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Success event.
        /// </summary>
        /// <value>
        /// The success.
        /// </value>
        public ClientHandlerDescriptor Success { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets the handler for the Upload event.
        /// </summary>
        /// <value>
        /// The upload.
        /// </value>
        public ClientHandlerDescriptor Upload { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerUploadSettings"/> class.
        /// </summary>
        public FileManagerUploadSettings()
        {
            // Async, Localization and Validation must stay non-null because Serialize calls ToJson
            // on each of them without a null check.
            Async = new FileManagerUploadAsyncSettings();
            Localization = new FileManagerUploadLocalizationSettings();
            Validation = new FileManagerUploadValidationSettings();
            // Handlers start as empty descriptors so Serialize can test each one. An empty
            // descriptor is skipped and binds nothing on the client.
            Cancel = new ClientHandlerDescriptor();
            Clear = new ClientHandlerDescriptor();
            Complete = new ClientHandlerDescriptor();
            Error = new ClientHandlerDescriptor();
            Pause = new ClientHandlerDescriptor();
            Progress = new ClientHandlerDescriptor();
            Resume = new ClientHandlerDescriptor();
            Remove = new ClientHandlerDescriptor();
            Select = new ClientHandlerDescriptor();
            Success = new ClientHandlerDescriptor();
            Upload = new ClientHandlerDescriptor();
        }


        /// <summary>
        /// Gets the async configuration for the upload.
        /// </summary>
        /// <value>
        /// The asynchronous settings.
        /// </value>
        public FileManagerUploadAsyncSettings Async { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that the users will be able to to select directories.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [direrectory]; otherwise, <c>false</c>.
        /// </value>
        public bool? Directory { get; set; }

        /// <summary>
        /// Gets the localization options for the upload.
        /// </summary>
        /// <value>
        /// The localization.
        /// </value>
        public FileManagerUploadLocalizationSettings Localization { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that a user will be able to select multiple files.
        /// </summary>
        /// <value>
        /// <c>true</c> if multiple; otherwise, <c>false</c>.
        /// </value>
        public bool? Multiple { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that a list with the selected files will be displayed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show file list]; otherwise, <c>false</c>.
        /// </value>
        public bool? ShowFileList { get; set; }

        /// <summary>
        /// Gets or sets the validation rules for the upload.
        /// </summary>
        /// <value>
        /// The validation.
        /// </value>
        public FileManagerUploadValidationSettings Validation { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Event handlers are written first. JSON objects are unordered, so moving these blocks
            // changes only the layout of the output, not which options the widget receives.
            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            if (Clear.HasValue())
            {
                json["clear"] = Clear;
            }

            if (Complete.HasValue())
            {
                json["complete"] = Complete;
            }

            if (Error.HasValue())
            {
                json["error"] = Error;
            }

            if (Pause.HasValue())
            {
                json["pause"] = Pause;
            }

            if (Progress.HasValue())
            {
                json["progress"] = Progress;
            }

            if (Resume.HasValue())
            {
                json["resume"] = Resume;
            }

            if (Remove.HasValue())
            {
                json["remove"] = Remove;
            }

            if (Select.HasValue())
            {
                json["select"] = Select;
            }

            if (Success.HasValue())
            {
                json["success"] = Success;
            }

            if (Upload.HasValue())
            {
                json["upload"] = Upload;
            }

            // Nested groups are written only when they hold at least one option. An untouched
            // Async object therefore adds no "async" key, and no save URL reaches the upload from
            // here.
            var async = Async.ToJson();
            if (async.Any())
            {
                json["async"] = async;
            }

            // Directory, Multiple and ShowFileList are nullable. Null omits the key and keeps the
            // widget default, while an explicit false is sent and overrides it.
            if (Directory.HasValue)
            {
                json["directory"] = Directory;
            }

            // Localization texts are nested under their own key. If none are set, the key is
            // omitted and the texts are left to the widget.
            var localization = Localization.ToJson();
            if (localization.Any())
            {
                json["localization"] = localization;
            }

            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            if (ShowFileList.HasValue)
            {
                json["showFileList"] = ShowFileList;
            }

            // Validation follows the same rule as the other groups: with no extensions or size
            // limits set, no "validation" key is written.
            var validation = Validation.ToJson();
            if (validation.Any())
            {
                json["validation"] = validation;
            }
        }
    }
}
