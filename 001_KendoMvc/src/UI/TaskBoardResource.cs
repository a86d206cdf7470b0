namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Represents a editor task board resource.
    /// </summary>
    public class TaskBoardResource : JsonObject
    {
        /// <summary>
        /// Gets the URL generator.
        /// </summary>
        /// <value>The URL generator.</value>
        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Gets the view context.
        /// </summary>
        /// <value>The view context.</value>
        public ViewContext ViewContext { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardResource"/> class.
        /// </summary>
        /// <param name="viewContext">The view context.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public TaskBoardResource(ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            // The view context and URL generator are kept alongside the data source but are not
            // read by Serialize.
            ViewContext = viewContext;
            UrlGenerator = urlGenerator;

            // A data source always exists, so Serialize can read its transport, type and data
            // without a null check.
            DataSource = new DataSource();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBoardResource"/> class.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="viewContext">The view context.</param>
        /// <param name="urlGenerator">The URL generator.</param>
        public TaskBoardResource(string field, ViewContext viewContext, IUrlGenerator urlGenerator)
            : this(viewContext, urlGenerator)
        {
            // Field names the task field this resource is bound to and is written as "field" when
            // it is set.
            Field = field;
        }

        /// <summary>
        /// Gets the DataSource of the component.
        /// </summary>
        /// <value>The data source.</value>
        public DataSource DataSource { get; private set; }

        /// <summary>
        /// When set, the client looks up an existing data source by this id and any inline data
        /// source is ignored.
        /// </summary>
        public string DataSourceId { get; set; }

        /// <summary>
        /// Gets or sets the name of the field that holds the color for the task.
        /// </summary>
        /// <value>The color field property name.</value>
        public string DataColorField { get; set; }

        /// <summary>
        /// Gets or sets the name of the field that holds the text label for the item.
        /// </summary>
        /// <value>The data text field property name.</value>
        public string DataTextField { get; set; }

        /// <summary>
        /// Gets or sets the name of the field that holds the value for the item.
        /// </summary>
        /// <value>The data value field property name.</value>
        public string DataValueField { get; set; }

        /// <summary>
        /// Gets or sets the name of the field of the task that the resource is bound to.
        /// </summary>
        /// <value>The field name.</value>
        public string Field { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating if the resource will be multiple.
        /// Set to true to allow multiple values.
        /// </summary>
        /// <value>Boolean or null</value>
        public bool? Multiple { get; set; }

        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>The name of the resource.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the title of the resource.
        /// </summary>
        /// <value>The title of the resource.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating if the field value is an array of
        /// simple types (string, number, date, boolean). If set to false the field
        /// value is expected to be an array of objects { value: "", text: "" }
        /// </summary>
        /// <value>Boolean or null</value>
        public bool? ValuePrimitive { get; set; }

        /// <summary>
        /// The data source is written in one of three ways: an id, a full data source, or raw data;
        /// only one of these ever reaches the JSON.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // DataSourceId takes priority over any configured DataSource.
            if (string.IsNullOrEmpty(DataSourceId))
            {
                // A read URL or a custom type needs the full data source config; without either,
                // only local data is sent. For example, a read URL of "/tasks/resources" sends the
                // whole config, while a data source with only Data sends just the array.
                if (!string.IsNullOrEmpty(this.DataSource.Transport.Read.Url) || this.DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
                {
                    json["dataSource"] = DataSource.ToJson();
                }
                else if (this.DataSource.Data != null)
                {
                    json["dataSource"] = DataSource.Data;
                }
            }
            else
            {
                json["dataSourceId"] = DataSourceId;
            }
            if (this.DataColorField.HasValue())
            {
                json["dataColorField"] = DataColorField;
            }

            if (this.DataTextField.HasValue())
            {
                json["dataTextField"] = DataTextField;
            }

            if (this.DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (Field.HasValue())
            {
                json["field"] = Field;
            }

            // The nullable flags Multiple and ValuePrimitive are written whenever they were set,
            // including false.
            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (ValuePrimitive.HasValue)
            {
                json["valuePrimitive"] = ValuePrimitive;
            }
        }
    }
}
