/*
 * Renders a single BootstrapBlazor Menu whose Items come from the menus property, read again on
 * every render.
 */
using DorvolioBlazor.Components;
using BootstrapBlazor.Components;
using FreeSql;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlleRia.Shared.Shared
{
    public partial class NavMenu : ComponentBase
    {
        private IEnumerable<MenuItem> menus { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Menu>(0);
            builder.AddAttribute(1, "Items", menus);
            builder.CloseComponent();
        }
    }
}
