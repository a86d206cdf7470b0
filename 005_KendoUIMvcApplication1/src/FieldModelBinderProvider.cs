using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace KendoUIMvcApplication1
{
    /// <summary>
    /// MVC binds properties only; the patient models hold public fields. This binds a class that
    /// has public fields and no public properties field by field, with MVC's own binders for the
    /// fields' types (so a value that does not convert is a model error under the field's name).
    /// </summary>
    public class FieldModelBinderProvider : IModelBinderProvider
    {
        public IModelBinder GetBinder(ModelBinderProviderContext context)
        {
            var type = context.Metadata.ModelType;
            if (!context.Metadata.IsComplexType || context.Metadata.IsCollectionType || type.IsAbstract
                || type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Length > 0)
            {
                return null;
            }

            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            if (fields.Length == 0 || type.GetConstructor(System.Type.EmptyTypes) == null)
            {
                return null;
            }

            return new FieldModelBinder(fields.ToDictionary(
                field => field,
                field =>
                {
                    var metadata = context.MetadataProvider.GetMetadataForType(field.FieldType);
                    return (metadata, context.CreateBinder(metadata));
                }));
        }
    }
}
