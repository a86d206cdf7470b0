namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The remote operations of a data source. An operation with no setting is left out; an
    /// operation given as a client function (FunctionRead ...) replaces its settings.
    /// </summary>
    public class Transport : JsonObject
    {
        public Transport()
        {
            Read = new CrudOperation();
            Create = new CrudOperation();
            Update = new CrudOperation();
            Destroy = new CrudOperation();
            FunctionRead = new ClientHandlerDescriptor();
            FunctionCreate = new ClientHandlerDescriptor();
            FunctionUpdate = new ClientHandlerDescriptor();
            FunctionDestroy = new ClientHandlerDescriptor();
        }

        public CrudOperation Read { get; private set; }

        public CrudOperation Create { get; private set; }

        public CrudOperation Update { get; private set; }

        public CrudOperation Destroy { get; private set; }

        public ClientHandlerDescriptor FunctionRead { get; set; }

        public ClientHandlerDescriptor FunctionCreate { get; set; }

        public ClientHandlerDescriptor FunctionUpdate { get; set; }

        public ClientHandlerDescriptor FunctionDestroy { get; set; }

        /// <summary>
        /// The client function that turns the request's options into the data sent ("parameterMap").
        /// </summary>
        public ClientHandlerDescriptor ParameterMap { get; set; }

        /// <summary>
        /// The prefix of the request's parameter names; written when set, or as "" when
        /// <see cref="SerializeEmptyPrefix"/>.
        /// </summary>
        public string Prefix { get; set; }

        public bool SerializeEmptyPrefix { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            Write(json, "read", Read, FunctionRead);
            Write(json, "create", Create, FunctionCreate);
            Write(json, "update", Update, FunctionUpdate);
            Write(json, "destroy", Destroy, FunctionDestroy);

            if (!string.IsNullOrEmpty(Prefix) || SerializeEmptyPrefix)
            {
                json["prefix"] = Prefix ?? string.Empty;
            }

            if (ParameterMap != null && ParameterMap.HasValue())
            {
                json["parameterMap"] = ParameterMap;
            }
        }

        private static void Write(IDictionary<string, object> json, string key, CrudOperation operation, ClientHandlerDescriptor function)
        {
            if (function != null && function.HasValue())
            {
                json[key] = function;
                return;
            }

            var settings = operation.ToJson();
            if (settings.Count > 0)
            {
                json[key] = settings;
            }
        }
    }
}
