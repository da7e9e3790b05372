// Stand-in for BootstrapBlazor.DockView v1 (golden-layout docking, not served here): the panes are laid out
// as plain rows and stacks with a title each; layout saving and dragging are not offered.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BootstrapBlazor.Components
{
    public enum DockContentType { Row, Column, Stack }

    public class DockView : ComponentBase
    {
        [Parameter] public string? Name { get; set; }
        [Parameter] public string? LocalStoragePrefix { get; set; }
        /// <summary>
        /// EnableLocalStorage, LocalStoragePrefix, IsLock and LayoutConfig are stored but never
        /// read here, while the real DockView uses them to save the layout in browser storage and
        /// to lock dragging.
        /// </summary>
        [Parameter] public bool EnableLocalStorage { get; set; }
        [Parameter] public bool IsLock { get; set; }
        [Parameter] public string? LayoutConfig { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }
        [Parameter(CaptureUnmatchedValues = true)] public IDictionary<string, object>? AdditionalAttributes { get; set; }

        /// <summary>Back to the layout as declared.</summary>
        public Task Reset() => InvokeAsync(StateHasChanged);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", "dock-view");
            builder.AddAttribute(3, "id", Name);
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }
    }

    public class DockContent : ComponentBase
    {
        [Parameter] public DockContentType Type { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // Column gets the same stack class as Stack in this stub, so a Column is not laid out
            // vertically as in the real golden-layout column.
            builder.AddAttribute(1, "class", Type == DockContentType.Row ? "dock-content dock-row" : "dock-content dock-stack");
            builder.AddContent(2, ChildContent);
            builder.CloseElement();
        }
    }

    public class DockComponent : ComponentBase
    {
        [Parameter] public string? Title { get; set; }
        [Parameter] public string? Key { get; set; }
        [Parameter] public bool ShowClose { get; set; }
        [Parameter] public int? TitleWidth { get; set; }
        /// <summary>Share of the row in percent.</summary>
        [Parameter] public int? Width { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dock-component");
            builder.AddAttribute(2, "data-key", Key);
            builder.AddAttribute(3, "style", Width.HasValue ? $"flex: 0 0 {Width}%" : null);
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "dock-title");
            builder.AddContent(6, Title);
            builder.CloseElement();
            builder.AddContent(7, ChildContent);
            builder.CloseElement();
        }
    }
}
