namespace Kendo.Mvc.Extensions
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Dynamic;
    using System.Linq;
    using Kendo.Mvc.Infrastructure;

    public static class TypeExtensions
    {
        private static readonly Type[] PredefinedTypes =
        {
            typeof(object), typeof(bool), typeof(char), typeof(string), typeof(sbyte), typeof(byte),
            typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong),
            typeof(float), typeof(double), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset),
            typeof(TimeSpan), typeof(Guid), typeof(Math), typeof(Convert)
        };

        private static readonly Type[] NumberTypes =
        {
            typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal)
        };

        /// <summary>
        /// The type itself, or T for Nullable&lt;T&gt;.
        /// </summary>
        public static Type GetNonNullableType(this Type type)
        {
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>
        /// True for the primitive and other built-in value types, string and object.
        /// </summary>
        public static bool IsPredefinedType(this Type type)
        {
            return PredefinedTypes.Contains(type);
        }

        /// <summary>
        /// True for an enum or a nullable enum.
        /// </summary>
        public static bool IsEnumType(this Type type)
        {
            return type.GetNonNullableType().IsEnum;
        }

        /// <summary>
        /// True for bool and bool?.
        /// </summary>
        public static bool IsBoolean(this Type type)
        {
            return type.GetNonNullableType() == typeof(bool);
        }

        /// <summary>
        /// True for object and for types whose members are resolved at run time (dynamic objects).
        /// </summary>
        public static bool IsDynamicObject(this Type type)
        {
            return type == typeof(object) || typeof(IDynamicMetaObjectProvider).IsAssignableFrom(type);
        }

        /// <summary>
        /// True for a model class with typed members: not dynamic, not a data row and not a
        /// custom type descriptor.
        /// </summary>
        public static bool IsPlainType(this Type type)
        {
            return !type.IsDynamicObject()
                && !typeof(DataRow).IsAssignableFrom(type)
                && !typeof(DataRowView).IsAssignableFrom(type)
                && !typeof(ICustomTypeDescriptor).IsAssignableFrom(type);
        }

        /// <summary>
        /// The JavaScript type of values of the type: a registered mapping first, then "Number",
        /// "Date", "Boolean", "String" or "Object".
        /// </summary>
        public static string ToJavaScriptType(this Type type)
        {
            var registered = JavaScriptSerializerFactory.GetJavascriptTypeString(type);

            if (registered != null)
            {
                return registered;
            }

            var underlying = type.GetNonNullableType();

            if (NumberTypes.Contains(underlying))
            {
                return JavascriptType.Number.ToString();
            }

            if (underlying == typeof(DateTime) || underlying == typeof(DateTimeOffset))
            {
                return JavascriptType.Date.ToString();
            }

            if (underlying == typeof(bool))
            {
                return JavascriptType.Boolean.ToString();
            }

            if (underlying == typeof(string) || underlying == typeof(char) || underlying == typeof(Guid) || underlying.IsEnum)
            {
                return JavascriptType.String.ToString();
            }

            return JavascriptType.Object.ToString();
        }
    }
}
