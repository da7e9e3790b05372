using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace QuadaLin.Component
{
    public class DebugRT : ComponentBase
    {
        private int RendenTimes { get; set; } = 0;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RendenTimes++;
            builder.AddContent(0, RendenTimes);
        }
    }
}
