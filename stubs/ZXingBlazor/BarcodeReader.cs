// Stand-in for ZXingBlazor's BarcodeReader (a camera scanner, not to be had here): a text box where a scanned
// code is typed or pasted; Enter hands it to ScanResult.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZXingBlazor.Components
{
    /// <summary>
    /// Enter on non-empty text sends it to ScanResult, then clears it; this stub never calls
    /// OnError, unlike ZXingBlazor, which reports scanner errors through it.
    /// </summary>
    public class BarcodeReader : ComponentBase
    {
        [Parameter] public EventCallback<string> ScanResult { get; set; }
        [Parameter] public EventCallback Close { get; set; }
        [Parameter] public Func<string, Task>? OnError { get; set; }
        [Parameter] public bool Decodeonce { get; set; }

        private string code = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "barcode-reader");
            builder.OpenElement(2, "input");
            builder.AddAttribute(3, "value", code);
            builder.AddAttribute(4, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => code = e.Value?.ToString() ?? ""));
            builder.AddAttribute(5, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyUp));
            builder.CloseElement();
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "onclick", Close);
            builder.AddContent(8, "×");
            builder.CloseElement();
            builder.CloseElement();
        }

        private async Task OnKeyUp(KeyboardEventArgs e)
        {
            if (e.Key != "Enter" || code.Length == 0) return;
            await ScanResult.InvokeAsync(code);
            code = "";
            if (Decodeonce) await Close.InvokeAsync();
        }
    }
}
