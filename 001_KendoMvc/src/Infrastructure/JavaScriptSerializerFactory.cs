using System;
using Kendo.Mvc.Serialization;
using System.Collections.Generic;
namespace Kendo.Mvc.Infrastructure
{
    /// <summary>
    /// Provides the pattern implementation of the registry for json serializer instances
    /// </summary>
    public static class JavaScriptSerializerFactory
    {
        /// <summary>
        /// Shared by every caller for the process lifetime; entries are only ever added, never
        /// removed.
        /// </summary>
        private static IDictionary<Type, JavascriptType> _customTypeMapping = new Dictionary<Type, JavascriptType>();

        private static IJavaScriptSerializer _instance;

        /// <summary>
        /// Gets the registered JavaScript serializer.
        /// </summary>
        public static IJavaScriptSerializer Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The default serializer is created lazily on first read only when none was
                    // registered.
                    Init();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        private static void Init()
        {
            _instance = new DefaultJavaScriptSerializer();
        }
        /// <summary>
        /// Registers the JavaScript serializer.
        /// </summary>
        /// <param name="javaScriptSerializer">The JavaScript serializer.</param>
        /// <exception cref="System.InvalidOperationException">JavaScript serializer already registered.</exception>
        public static void RegisterSerializerInstance(IJavaScriptSerializer javaScriptSerializer) {

            // Reading Instance fills _instance with the default serializer, so once it has been
            // read this check always fails and registration throws; register before first use.
            if (_instance != null) {
                throw new InvalidOperationException("Javascript serializer already registered.");
            }

            _instance = javaScriptSerializer;
        }
        /// <summary>
        /// Registers the given <see cref="Type"/> for serialization as the specified JavascriptType
        /// </summary>
        /// <param name="javascriptType">The {javascript} type to be serialized</param>
        /// <param name="objectType"></param>
        public static void RegisterTypeMapping(Type objectType, JavascriptType javascriptType)
        {
            // Each type maps to one JavaScript type; registering it a second time throws instead
            // of overwriting the first mapping.
            if (_customTypeMapping.ContainsKey(objectType))
            {
                throw new InvalidOperationException(string.Format("{0} is already registered", objectType));
            }

            _customTypeMapping.Add(objectType, javascriptType);
        }
        /// <summary>
        /// Returns a <see cref="String"/> with the serialized JavaScript type of the given type. It will return <c>null</c> if the type is no registered for serialization.
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public static string GetJavascriptTypeString(Type objectType)
        {
            // An exact registration for the closed type wins over one for its generic definition.
            if (_customTypeMapping.TryGetValue(objectType, out JavascriptType javascriptType))
            {
                // The enum name is returned as is, for example JavascriptType.Date gives "Date".
                return javascriptType.ToString();
            }

            // A closed generic such as List<int> missing from the map falls back to its open
            // definition List<>, so one registration covers every closed form.
            if (objectType.IsGenericType)
            {
                //if the type cannot be found use the generic type to resolve conversion
                if (_customTypeMapping.TryGetValue(objectType.GetGenericTypeDefinition(), out javascriptType))
                {
                    return javascriptType.ToString();
                }
            }

            // Null means no registration, so callers fall back to their own handling.
            return null;

        }
    }

    /// <summary>
    /// Defines the javascript type to be used in the options serialization.
    /// </summary>
    public enum JavascriptType
    {
        /// <summary>
        /// An object type
        /// </summary>
        Object,
        /// <summary>
        /// A date type
        /// </summary>
        Date,
        /// <summary>
        /// A string type
        /// </summary>
        String,
        /// <summary>
        /// A boolean type
        /// </summary>
        Boolean,
        /// <summary>
        /// A number type
        /// </summary>
        Number
    }
}
