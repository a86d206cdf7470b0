namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the common API for the Form Editor.
    /// </summary>
    public interface IFormEditor
    {
        /// <summary>
        /// Serializes the current object to a dictionary
        /// </summary>
        /// <returns>The serialized representation of the current object</returns>
        IDictionary<string, object> Serialize();
    }
}
