using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a form field.
    /// </summary>
    public class SmartPasteButtonFormField : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SmartPasteButtonFormField"/> class.
        /// </summary>
        public SmartPasteButtonFormField()
        {
        }

        /// <summary>
        /// Sets the name attribute of the target form input element.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// Sets the type of the native HTML form control to match the target.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Sets a human-readable description that guides the AI prompt on what value to generate.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Sets the allowed values of the native HTML form control to match the target.
        /// </summary>
        public string[] AllowedValues { get; set; }

        /// <summary>
        /// Serializes to JSON.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Every member is optional, and an all-empty field serializes to an empty object. The
            // caller still includes that object in the formFields list.
            if (Field.HasValue())
            {
                json["field"] = this.Field;
            }
            if (Type.HasValue())
            {
                json["type"] = this.Type;
            }
            if (Description.HasValue())
            {
                json["description"] = this.Description;
            }
            // A null or zero-length array is omitted; the null-conditional makes a null array
            // compare as false.
            if (AllowedValues?.Length > 0)
            {
                json["allowedValues"] = this.AllowedValues;
            }
        }
    }
}
