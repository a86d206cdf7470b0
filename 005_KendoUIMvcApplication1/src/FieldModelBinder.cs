using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace KendoUIMvcApplication1
{
    /// <summary>
    /// Binds each public field of a model under "prefix.field" (or "field" without a prefix);
    /// see <see cref="FieldModelBinderProvider"/>.
    /// </summary>
    public class FieldModelBinder : IModelBinder
    {
        private readonly IDictionary<FieldInfo, (ModelMetadata Metadata, IModelBinder Binder)> fields;

        public FieldModelBinder(IDictionary<FieldInfo, (ModelMetadata Metadata, IModelBinder Binder)> fields)
        {
            this.fields = fields;
        }

        public async Task BindModelAsync(ModelBindingContext bindingContext)
        {
            // A nested model with no posted value under its name is left unbound (so a collection
            // of such models ends where the posted indexes end).
            if (!bindingContext.IsTopLevelObject && !bindingContext.ValueProvider.ContainsPrefix(bindingContext.ModelName))
            {
                return;
            }

            var model = bindingContext.Model ?? Activator.CreateInstance(bindingContext.ModelType);

            foreach (var field in fields)
            {
                var name = ModelNames.CreatePropertyModelName(bindingContext.ModelName, field.Key.Name);
                ModelBindingResult result;
                using (bindingContext.EnterNestedScope(field.Value.Metadata, field.Key.Name, name, field.Key.GetValue(model)))
                {
                    await field.Value.Binder.BindModelAsync(bindingContext);
                    result = bindingContext.Result;
                }

                if (result.IsModelSet)
                {
                    field.Key.SetValue(model, result.Model);
                }
            }

            bindingContext.Result = ModelBindingResult.Success(model);
        }
    }
}
