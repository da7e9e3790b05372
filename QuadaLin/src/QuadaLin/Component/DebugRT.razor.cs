/*
 * Shows how many times its own render tree has been built, counting up by one on each render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace QuadaLin.Component
{
    public class DebugRT : ComponentBase
    {
        private int RenderTimes { get; set; } = 0;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderTimes++;
            builder.AddContent(0, RenderTimes);
        }
    }
}
