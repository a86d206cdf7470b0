/*
 * Builds and runs a MenuItemTagHelper for one menu item model, writing into the output held by the
 * base factory. The constructor stores the authorization, policy, action-descriptor and icon
 * services and the icon position once. GenerateItemAsync then hands those same services and that
 * position to every item helper it creates. For each item it calls ClearOutput, builds the helper
 * with the view context, copies the model's values onto it and processes it with the factory's
 * context and Output.
 */
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Factory class for instantiating a menu item tag helper from a menu item model class.
    /// </summary>
    internal class MenuItemTagHelperFactory : NavigationTagHelperFactory
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IAuthorizationPolicyProvider _policyProvider;
        private readonly IActionDescriptorCollectionProvider _actionDescriptorCollection;
        private readonly IIconBuilder _iconBuilder;
        private readonly IconPosition _iconPosition;

        public MenuItemTagHelperFactory(TagHelperContext context, ViewContext viewContext, IAuthorizationService authorizationService, IAuthorizationPolicyProvider policyProvider, IActionDescriptorCollectionProvider actionDescriptorCollection, IIconBuilder iconBuilder, IconPosition? iconPosition)
            : base(context, viewContext)
        {
            _authorizationService = authorizationService;
            _policyProvider = policyProvider;
            _actionDescriptorCollection = actionDescriptorCollection;
            _iconBuilder = iconBuilder;
            // A null position becomes default(IconPosition), the enum's zero value, so every item
            // still gets a defined position.
            _iconPosition = iconPosition.GetValueOrDefault();
        }

        public async Task GenerateItemAsync(MenuItemBase item)
        {
            ClearOutput();

            var menuItem = new MenuItemTagHelper(htmlGenerator, _authorizationService, _policyProvider, _actionDescriptorCollection, _iconBuilder)
            {
                ViewContext = viewContext
            };

            menuItem.IconPosition = _iconPosition;

            // Copies the model's values onto the helper before ProcessAsync, so processing sees
            // them.
            MergeProperties<MenuItemBase, MenuItemTagHelper>(item, menuItem);

            // Renders into the factory's shared Output, using the factory's stored context.
            await menuItem.ProcessAsync(context, Output);
        }
    }
}
