namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A field of a data source's model: its client type, whether it can be edited, the value a
    /// new item gets, and the server member it is read from.
    /// </summary>
    public class ModelFieldDescriptor : JsonObject
    {
        public ModelFieldDescriptor()
        {
            IsEditable = true;
        }

        public string Member { get; set; }

        public Type MemberType { get; set; }

        public bool IsEditable { get; set; }

        public object DefaultValue { get; set; }

        public string From { get; set; }

        public bool? Nullable { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var type = ClientType(MemberType);
            if (type != null)
            {
                json["type"] = type;
            }

            if (!IsEditable)
            {
                json["editable"] = false;
            }

            if (DefaultValue != null)
            {
                json["defaultValue"] = DefaultValue;
            }

            if (!string.IsNullOrEmpty(From))
            {
                json["from"] = From;
            }

            if (Nullable.HasValue)
            {
                json["nullable"] = Nullable.Value;
            }
        }

        /// <summary>
        /// The client's type name of a member type: string, number, boolean, date, or null for others.
        /// </summary>
        internal static string ClientType(Type type)
        {
            if (type == null)
            {
                return null;
            }

            type = System.Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
            {
                return "string";
            }
            if (type == typeof(bool))
            {
                return "boolean";
            }
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
            {
                return "date";
            }
            if (type.IsEnum || (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(decimal))
            {
                return "number";
            }
            return null;
        }
    }
}
