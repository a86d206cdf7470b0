using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Class defining the information of a PDF document.
    /// </summary>
    public class FixedDocumentInfo
    {
        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>
        /// The author of the document.
        /// </value>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title of the document.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description of the document.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Initializes new instance of the <see cref="FixedDocumentInfo"/> class.
        /// </summary>
        /// <param name="author">The author of the document.</param>
        /// <param name="title">The title of the document.</param>
        /// <param name="description">The description of the document.</param>
        public FixedDocumentInfo(string author, string title, string description)
        {
            this.Author = author;
            this.Title = title;
            this.Description = description;
        }

        /// <summary>
        /// Converts the document information to dictionary.
        /// </summary>
        /// <returns>A dictionary containing the document information.</returns>
        public Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Null fields are left out; an empty string is still written.
            if (this.Author != null)
            {
                result["author"] = this.Author;
            }

            if (this.Title != null)
            {
                result["title"] = this.Title;
            }

            if (this.Description != null)
            {
                result["description"] = this.Description;
            }

            return result;
        }
    }
}
