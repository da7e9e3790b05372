using Microsoft.JSInterop;

namespace AlleRia.Shared.Extensions
{
    /// <summary>
    /// Both methods call into the script object BB.blazorCulture, which must already be loaded on
    /// the page.
    /// </summary>
    public static class JSRuntimeExtensions
    {
        /// <summary>
        /// Sets the culture.
        /// </summary>
        /// <param name="cultureName">Name of the culture.</param>
        public static ValueTask SetCulture(this IJSRuntime jsRuntime, string cultureName) => jsRuntime.InvokeVoidAsync("BB.blazorCulture.set", cultureName);
        /// <summary>
        /// Gets the culture.
        /// </summary>
        public static ValueTask<string> GetCulture(this IJSRuntime jsRuntime) => jsRuntime.InvokeAsync<string>("BB.blazorCulture.get");
    }
}
