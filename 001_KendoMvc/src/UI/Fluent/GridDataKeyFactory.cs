/*
 * Creates data keys for a grid whose rows are TModel and appends each one to the caller's DataKeys
 * list. Each Add returns a GridDataKeyBuilder that wraps the new key for further setup. A key
 * comes either from a typed expression or from a field name. For a field name, the key type
 * depends on the model: DataRowView, a dynamic object, or a GridDataKey built by reflection. When
 * nameAsRouteKey is set, each key's RouteKey is copied from its Name.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;

    using Kendo.Mvc.Extensions;

    public class GridDataKeyFactory<TModel> : IHideObjectMembers
           where TModel : class
    {
        private readonly bool nameAsRouteKey;

        public IList<IGridDataKey<TModel>> DataKeys
        {
            get;
            private set;
        }

        public GridDataKeyFactory(IList<IGridDataKey<TModel>> dataKeys, bool nameAsRouteKey)
        {
            this.nameAsRouteKey = nameAsRouteKey;
            // Only the reference is stored, so every Add writes into the list the caller passed
            // in.
            DataKeys = dataKeys;
        }

        public GridDataKeyBuilder<TModel> Add<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            var key = new GridDataKey<TModel, TValue>(expression);
            if (nameAsRouteKey)
            {
                key.RouteKey = key.Name;
            }
            DataKeys.Add(key);
            return new GridDataKeyBuilder<TModel>(key);
        }

        public GridDataKeyBuilder<TModel> Add(string fieldName)
        {
            IGridDataKey<TModel> key;

            if (typeof(TModel) == typeof(DataRowView))
            {
                key = (IGridDataKey<TModel>)new GridRowViewDataKey(fieldName);
            }
            else if (typeof(TModel).IsDynamicObject())
            {
                var expression = ExpressionBuilder.Expression<object, object>(fieldName);
                key = (IGridDataKey<TModel>)new GridDynamicDataKey(fieldName, expression);
            }
            else
            {
                key = GetDataKeyForField(fieldName);
            }

            if (this.nameAsRouteKey)
            {
                key.RouteKey = key.Name;
            }

            this.DataKeys.Add(key);

            return new GridDataKeyBuilder<TModel>(key);
        }

        private IGridDataKey<TModel> GetDataKeyForField(string fieldName)
        {
            var expression = ExpressionBuilder.Lambda<TModel>(fieldName);

            // Constructs GridDataKey<TModel, TValue> with TValue taken from the lambda body's
            // type. For example, an int field yields GridDataKey<TModel, int>, the same type
            // Add<TValue> creates from an equivalent expression.
            return (IGridDataKey<TModel>) typeof(GridDataKey<,>).MakeGenericType(typeof(TModel), expression.Body.Type).GetConstructor(new Type[] { expression.GetType() }).Invoke(new object[] { expression });
        }
    }
}
