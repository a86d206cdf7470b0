/*
 * Captures the attributes of an <async> element nested in a kendo-upload or upload-editor tag and
 * hands them to the enclosing UploadTagHelper as its Async settings. The element itself is not
 * rendered. AddSelfToParent finds the parent through context.Items, keyed by the parent's type,
 * and assigns this instance to its Async property. Serialize then turns the properties into a
 * dictionary of camel-case option names holding only the options the markup set.
 */
namespace Kendo.Mvc.TagHelpers
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Kendo.Mvc.Extensions;
	using Microsoft.AspNetCore.Razor.TagHelpers;
	using Microsoft.AspNetCore.Mvc;

	[HtmlTargetElement("async", ParentTag = "kendo-upload", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("async", ParentTag = "upload-editor", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class UploadAsyncSettingsTagHelper : TagHelperChildBase
	{
		public UploadAsyncSettingsTagHelper()
        {
            
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			// The lookup key is the parent's Type, not a string; if no such entry exists, as when
			// the element sits outside an upload tag, nothing is linked.
			var key = typeof(UploadTagHelper);

			if (context.Items.ContainsKey(key))
			{
				var parentTagHelper = context.Items[key] as UploadTagHelper;

                parentTagHelper.Async = this;
			}
		}

		/// <summary>
		/// Each property maps to one camel-case key in SerializeSettings, and a null value leaves
		/// that key out entirely.
		/// </summary>
		public System.Nullable<bool> AutoUpload { get; set; }
		public System.Nullable<bool> Batch { get; set; }
		public System.Nullable<double> ChunkSize { get; set; }
		public System.Nullable<bool> Concurrent { get; set; }
		public System.Nullable<double> AutoRetryAfter { get; set; }
		public System.Nullable<double> MaxAutoRetries { get; set; }
		public string RemoveField { get; set; }
		public string RemoveUrl { get; set; }
		public string RemoveVerb { get; set; }
		public string SaveField { get; set; }
		public string SaveUrl { get; set; }
		public System.Nullable<bool> UseArrayBuffer { get; set; }
		public System.Nullable<bool> WithCredentials { get; set; }

		/// <summary>
		/// Public entry point that returns the same dictionary as the internal SerializeSettings.
		/// </summary>
		public Dictionary<string, object> Serialize()
		{
			return SerializeSettings();
		}

        internal Dictionary<string, object> SerializeSettings()
		{
			// An option is added only when it is set: nullable values need HasValue, and strings
			// must be non-null and pass HasValue(). For example, AutoUpload=false and
			// SaveUrl="/save" with nothing else set give exactly two entries, autoUpload: false
			// and saveUrl: "/save". A false flag is still written because it has a value.
			var result = new Dictionary<string, object>();

            if (AutoUpload.HasValue)
            {
                result["autoUpload"] = AutoUpload;
            }
            if (Batch.HasValue)
            {
                result["batch"] = Batch;
            }
            if (ChunkSize.HasValue)
            {
                result["chunkSize"] = ChunkSize;
            }
            if (Concurrent.HasValue)
            {
                result["concurrent"] = Concurrent;
            }
            if (AutoRetryAfter.HasValue)
            {
                result["autoRetryAfter"] = AutoRetryAfter;
            }
            if (MaxAutoRetries.HasValue)
            {
                result["maxAutoRetries"] = MaxAutoRetries;
            }
            if (RemoveField?.HasValue() == true)
            {
                result["removeField"] = RemoveField;
            }
            if (RemoveUrl?.HasValue() == true)
            {
                result["removeUrl"] = RemoveUrl;
            }
            if (RemoveVerb?.HasValue() == true)
            {
                result["removeVerb"] = RemoveVerb;
            }
            if (SaveField?.HasValue() == true)
            {
                result["saveField"] = SaveField;
            }
            if (SaveUrl?.HasValue() == true)
            {
                result["saveUrl"] = SaveUrl;
            }
            if (UseArrayBuffer.HasValue)
            {
                result["useArrayBuffer"] = UseArrayBuffer;
            }
            if (WithCredentials.HasValue)
            {
                result["withCredentials"] = WithCredentials;
            }

			return result;
		}
    }
}
