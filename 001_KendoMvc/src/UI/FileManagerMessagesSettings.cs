namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    
    /// <summary>
    /// Represents the FileManager messages settings.
    /// </summary>
    public class FileManagerMessagesSettings : JsonObject
    {
    	/// <summary>
    	/// Initializes a new instance of the <see cref="FileManagerMessagesSettings"/> class.
    	/// </summary>
    	public FileManagerMessagesSettings()
    	{
    		// Every child group is created here because Serialize calls ToJson on each one without
    		// a null check. Assigning null to any of these properties breaks serialization.
    		Toolbar = new FileManagerMessagesToolbarSettings();
    		Views = new FileManagerMessagesViewsSettings();
    		Dialogs = new FileManagerMessagesDialogsSettings();
    		PreviewPane = new FileManagerMessagesPreviewPaneSettings();
    	}
    
    	/// <summary>
    	/// Gets or sets the messages for the FileManager toolbar.
    	/// </summary>
    	public FileManagerMessagesToolbarSettings Toolbar { get; set; }
    	
    	/// <summary>
    	/// Gets or sets the messages for the FileManager views.
    	/// </summary>
    	public FileManagerMessagesViewsSettings Views { get; set; }
    	
    	/// <summary>
    	/// Gets or sets the messages for the FileManager dialogs.
    	/// </summary>
    	public FileManagerMessagesDialogsSettings Dialogs { get; set; }
    	
    	/// <summary>
    	/// Gets or sets the messages for the FileManager preview pane.
    	/// </summary>
    	public FileManagerMessagesPreviewPaneSettings PreviewPane { get; set; }
    	
        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // A group that produced no options is left out entirely, so no empty "toolbar" object
            // reaches the browser and the widget keeps its own texts for that group.
            var toolbar = Toolbar.ToJson();
            if (toolbar.Any())
            {
                json["toolbar"] = toolbar;
            }
            
            var views = Views.ToJson();
            if (views.Any())
            {
                json["views"] = views;
            }
            
            var dialogs = Dialogs.ToJson();
            if (dialogs.Any())
            {
                json["dialogs"] = dialogs;
            }
            
            var previewPane = PreviewPane.ToJson();
            if (previewPane.Any())
            {
                json["previewPane"] = previewPane;
            }
        }
    }
}
