/*
 * Renders a select of the cultures that BootstrapBlazor lists as supported, and switches the app
 * culture when the user picks one. The switch follows one of three paths. In the browser it sets
 * the culture through JS and reloads the page. In the Windows or Mac app host, recognised by a
 * fixed base URI, it sets the current and default cultures, saves the name to storage and reloads
 * from the base URI. Otherwise it hands off to the /Culture/SetCulture endpoint with a return
 * address. Each path does nothing when the chosen culture already matches.
 */
using DORVOLIO.Restaurant;
using BootstrapBlazor.Components;
using BootstrapBlazor.WebAPI.Services;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using AlleRia.Shared.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using AlleRia;
using AlleRia.Shared.Component;

namespace QuadaLin.Component
{
    public class CultureChooser : BootstrapComponentBase
    {
        [Inject] [NotNull] private IOptionsMonitor<BootstrapBlazorOptions>? BootstrapOptions { get; set; }

        [Inject] [NotNull] private IOptionsMonitor<WebsiteOptions>? WebsiteOption { get; set; }

        [Inject] [NotNull] private IStringLocalizer<AppComponentBase>? Localizer { get; set; }

        [Inject] [NotNull] private NavigationManager? NavigationManager { get; set; }

        [Inject] [NotNull] private IConfiguration? Config { get; set; }

        [Inject] [NotNull] private IStorage? Storage { get; set; }

        private string? ClassString => CssBuilder.Default("culture-selector").AddClassFromAttributes(AdditionalAttributes).Build();

        private string? Label { get; set; }
        /// <summary>
        /// Host detection compares the whole base URI string exactly, so any other host or port
        /// counts as neither app.
        /// </summary>
        public bool IsWinApp => NavigationManager.BaseUri == "https://0.0.0.0/";

        public bool IsMacApp => NavigationManager.BaseUri == "app://0.0.0.0/";

        public bool IsWinOrMacApp => IsWinApp || IsMacApp;

        private string? CultureName { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // The ??= operator keeps a label that is already assigned and only falls back to the
            // localized "Label" text.
            Label ??= Localizer["Label"];
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
            // Storage is read once, after the first render; the stored name lands in CultureName,
            // with its current value as the default when nothing is saved.
            if (firstRender)
            {
                CultureName = await Storage.GetValue("OptionRes.CultureName", CultureName);
            }
        }

        private async Task SetCulture(SelectedItem item)
        {
            if (OperatingSystem.IsBrowser())
            {
                var cultureName = item.Value;
                // The choice is compared with CurrentCulture, not the UI culture, and an equal
                // name does nothing.
                if (cultureName != CultureInfo.CurrentCulture.Name)
                {
                    await JSRuntime.SetCulture(cultureName);

                    var culture = new CultureInfo(cultureName);
                    // The current culture is set after the JS call and before the forced reload of
                    // the same URI.
                    CultureInfo.CurrentCulture = culture;
                    CultureInfo.CurrentUICulture = culture;

                    NavigationManager.NavigateTo(NavigationManager.Uri, true);//更换语言后刷新
                }
            }
            else if (IsWinOrMacApp)
            {
                var cultureName = item.Value;
                if (cultureName != CultureInfo.CurrentCulture.Name)
                {
                    var culture = new CultureInfo(cultureName);
                    CultureInfo.CurrentCulture = culture;
                    CultureInfo.CurrentUICulture = culture;
                    // The default thread cultures are also set so that threads started later pick
                    // up the choice, and the name is stored so the next first render can read it
                    // back.
                    CultureInfo.DefaultThreadCurrentCulture = culture;
                    CultureInfo.DefaultThreadCurrentUICulture = culture;

                    await Storage.SetValue("OptionRes.CultureName", cultureName);

                    NavigationManager.NavigateTo(NavigationManager.BaseUri, true);//更换语言后刷新
                }
            }
            else
            {
                // This branch compares against SelectedCulture, which was captured from
                // CurrentUICulture.Name when the component was created.
                if (SelectedCulture != item.Value)
                {
                    var culture = item.Value;
                    var uri = new Uri(NavigationManager.Uri).GetComponents(UriComponents.PathAndQuery, UriFormat.Unescaped);
                    // On /orders?id=5, choosing en-US builds
                    // ?culture=en-US&redirectUri=%2Forders%3Fid%3D5; the path and query are
                    // escaped so they survive as a single parameter.
                    var query = $"?culture={Uri.EscapeDataString(culture)}&redirectUri={Uri.EscapeDataString(uri)}";

                    NavigationManager.NavigateTo("/Culture/SetCulture" + query, true);//更换语言后刷新
                }
            }
        }

        /// <summary>
        /// Fixed names are used only in the browser and only for zh-CN, es-ES and en-US; any other
        /// culture, or any culture outside the browser, shows its NativeName.
        /// </summary>
        private static string GetDisplayName(CultureInfo culture)
        {
            return culture switch
            {
                var _ when culture.Name == "zh-CN" && OperatingSystem.IsBrowser() => "中文（中国）",
                var _ when culture.Name == "es-ES" && OperatingSystem.IsBrowser() => "Español (España)",
                var _ when culture.Name == "en-US" && OperatingSystem.IsBrowser() => "English (United States)",
                _ => culture.NativeName
            };
        }

        /// <summary>
        /// The sequence numbers are constant literals so Blazor can diff renders, and the options
        /// fragment repeats 7 to 9 for each supported culture.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", ClassString);
            builder.OpenComponent<Select<string>>(3);
            builder.AddComponentParameter(4, "Value", SelectedCulture);
            // Picking an option calls SetCulture with the chosen item.
            builder.AddComponentParameter(5, "OnSelectedItemChanged", new Func<SelectedItem, Task>(SetCulture));
            builder.AddComponentParameter(6, "Options", (RenderFragment)(options =>
            {
                foreach (var culture in BootstrapOptions.CurrentValue.GetSupportedCultures())
                {
                    options.OpenComponent<SelectOption>(7);
                    options.AddComponentParameter(8, "Text", GetDisplayName(culture));
                    options.AddComponentParameter(9, "Value", culture.Name);
                    options.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        private string? SelectedCulture { get; set; } = CultureInfo.CurrentUICulture.Name;
    }
}
