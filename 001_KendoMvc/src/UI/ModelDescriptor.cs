namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The model of a data source's items: the id member and the fields. Made from a type, it holds
    /// a field for each public property and field of that type.
    /// </summary>
    public class ModelDescriptor : JsonObject
    {
        public ModelDescriptor()
        {
            Fields = new List<ModelFieldDescriptor>();
        }

        public ModelDescriptor(Type modelType)
            : this()
        {
            if (modelType == null)
            {
                return;
            }

            var members = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => new ModelFieldDescriptor { Member = p.Name, MemberType = p.PropertyType, IsEditable = p.CanWrite })
                .Concat(modelType.GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Select(f => new ModelFieldDescriptor { Member = f.Name, MemberType = f.FieldType, IsEditable = !f.IsInitOnly }));

            foreach (var field in members)
            {
                Fields.Add(field);
            }
        }

        /// <summary>
        /// The member that identifies an item.
        /// </summary>
        public string Id { get; set; }

        public IList<ModelFieldDescriptor> Fields { get; private set; }

        /// <summary>
        /// Adds the field of that member, or returns the one already there.
        /// </summary>
        public ModelFieldDescriptor AddField(string member, Type memberType)
        {
            var field = Fields.FirstOrDefault(f => f.Member == member);
            if (field == null)
            {
                field = new ModelFieldDescriptor { Member = member, MemberType = memberType };
                Fields.Add(field);
            }
            return field;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!string.IsNullOrEmpty(Id))
            {
                json["id"] = Id;
            }

            var fields = new Dictionary<string, object>();
            foreach (var field in Fields)
            {
                var settings = field.ToJson();
                if (settings.Count > 0 || field.Member == Id)
                {
                    fields[field.Member] = settings;
                }
            }

            if (fields.Count > 0)
            {
                json["fields"] = fields;
            }
        }
    }
}
