/*
 * Base Blazor component that decides which database a page's session uses and exposes layout
 * values for the current window size. After the first render it loads the stored options. If the
 * signed-in user has a "DSID" claim, it turns that claim into a connection string, registers a
 * FreeSql instance for it in fsqlCloud and checks it with CheckDSID. A signed-in user without the
 * claim is switched to the "main" instance as a demo user. Apply runs the same steps for the shop
 * held in PhpOption.Index. CheckDSID sets the shared fsql and DataService.ConnectionString on each
 * attempt and puts both back to "main" when a check fails.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Claims;
using DORVOLIO;
using DORVOLIO.Models.Dto;
using DORVOLIO.Restaurant;
using DORVOLIO.Service;
using BootstrapBlazor.Components;
using BootstrapBlazor.WebAPI.Services;
using Densen.DataAcces;
using Densen.Service;
using FreeSql;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace AlleRia.Shared.Shared;

public class AdminBase : BootstrapComponentBase
{
    [Inject]
    [NotNull]
    public FsqlCloud? fsqlCloud { get; set; }

    [Inject]
    [NotNull]
    public IFreeSql? fsql { get; set; }

    [Inject]
    [NotNull]
    public IConfiguration? Config { get; set; }

    [Inject]
    [NotNull]
    protected Rservice? DataService { get; set; }

    [Inject]
    [NotNull]
    public FreeSqlServiceOptions? configureOptions { get; set; }

    /// <summary>
    /// Set only after CheckDSID returns true, either on first render or in Apply; it keeps its
    /// earlier value when a check fails.
    /// </summary>
    public string? ConnectionString { get; set; }

    [Parameter]
    public string? Title { get; set; }

    [Parameter]
    public bool IsBusy { get; set; }

    [CascadingParameter]
    public Task<AuthenticationState>? AuthenticationStateTask { get; set; }

    [Inject]
    [NotNull]
    public ToastService? ToastService { get; set; }

    [Inject]
    [NotNull]
    public DownloadService? DownloadService { get; set; }

    [Inject]
    [NotNull]
    public ILookupService? LookupKeyService { get; set; }

    [Inject]
    [NotNull]
    public NavigationManager? NavigationManager { get; set; }

    [Inject]
    [NotNull]
    public IImportExport? Exporter { get; set; }

    [Inject]
    [NotNull]
    public HttpClient? Http { get; set; }

    [Inject]
    [NotNull]
    public IStorage? Storage { get; set; }

    public ClaimsPrincipal? User { get; set; }

    /// <summary>
    /// Holds the result of the claim-based CheckDSID on first render; Apply does not update it.
    /// </summary>
    public bool IsLegalUser { get; set; }

    public bool IsDemoUser { get; set; }

    [Inject]
    [NotNull]
    public PhpOption PhpOption { get; set; } = new PhpOption();

    /// <summary>
    /// Reads the user from the cascading authentication state; without that cascading value User
    /// stays null and first-render connection setup is skipped.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (AuthenticationStateTask != null)
        {
            User = (await AuthenticationStateTask).User;
        }
    }

    /// <summary>
    /// Starts true and is cleared once first-render setup ends, on both the success and the
    /// exception path.
    /// </summary>
    public bool IsFirstRender { get; set; } = true;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Connection setup runs once per component instance; later renders return at once.
        if (!firstRender) { return; }
        try
        {
            // Runs first so that PhpOption holds the stored values before GenListDDNS is called on
            // it.
            await LoadOption();
            if (User != null)
            {
                if (User!.HasClaim(c => c.Type == "DSID"))
                {
                    var connectionString = User?.Claims.FirstOrDefault(c => c.Type == "DSID")?.Value;
                    if (!string.IsNullOrWhiteSpace(connectionString))
                    {
                        connectionString = PhpOption.GenListDDNS(connectionString);
                        // With no address returned, the fallback swaps "demo" in the configured
                        // connection string for the claim value, e.g. "Data Source=demo.db" with
                        // "shop1" gives "Data Source=shop1.db"; a missing config key leaves null,
                        // and CheckDSID then returns false.
                        var (add, token) = await TpvService.GenConnectionString(connectionString);
                        if (add == null)
                        {
                            add = Config["ConnectionString"]?.Replace("demo", connectionString);
                        }

                        connectionString = add;
                        var isDatabaseAvailable = await CheckDSID(connectionString, token);
                        // Set whether the check passes or fails.
                        IsLegalUser = isDatabaseAvailable;
                        if (isDatabaseAvailable)
                        {
                            ConnectionString = connectionString;
                        }
                    }
                }
                else
                {
                    IsDemoUser = true;
                    fsql = fsqlCloud.Use("main");
                    DataService.ConnectionString = "main";
                    TpvService.Logs("默认演示版本", true);
                    await ToastService.Warning("提示", "默认演示版本", true);
                }
            }

            IsFirstRender = false;
            StateHasChanged();
        }
        catch (Exception ex)
        {
            IsFirstRender = false;
            StateHasChanged();
            await ToastService.Error("错误提示", ex.Message, true);
        }
    }

    /// <summary>
    /// Stores the chosen shop as both DDNS and Index, adds its text to the title and reconnects
    /// through Apply; nothing is written to storage here.
    /// </summary>
    public async Task OnShopChanged(SelectedItem item)
    {
        PhpOption.DDNS = item.Value;
        PhpOption.Index = item;
        PhpOption.ChangeTitle(Title + " " + PhpOption?.Index?.Text);
        await Apply();
        StateHasChanged();
    }

    public virtual async Task RefreshBase()
    {
        await Apply();
        StateHasChanged();
    }

    public async Task<bool> Apply()
    {
        // A null value or the "-all-" entry returns false and leaves the connection unchanged.
        if (PhpOption?.Index?.Value != null && PhpOption.Index.Value != "-all-")
        {
            var connectionString = PhpOption.Index.Value;
            var (add, token) = await TpvService.GenConnectionString(connectionString);
            if (add == null)
            {
                add = Config["ConnectionString"]?.Replace("demo", connectionString);
            }

            connectionString = add;
            var isDatabaseAvailable = await CheckDSID(connectionString, token);

            if (isDatabaseAvailable)
            {
                ConnectionString = connectionString;
            }

            // Rerenders even when the check fails.
            StateHasChanged();
            return isDatabaseAvailable;
        }

        return false;
    }

    /// <summary>
    /// Returns true only when the connection test, the schema check and the token check all pass. A
    /// null connectionString or a null fsqlCloud returns false without touching fsql. The
    /// connection string doubles as the registration key.
    /// </summary>
    public async Task<bool> CheckDSID(string? connectionString, string? token)
    {
        if (fsqlCloud != null && connectionString != null)
        {
            fsqlCloud!.Register(connectionString, () =>
            {
                var fsqlBuilder = new FreeSqlBuilder()
                    .UseConnectionString(DORVOLIO.Restaurant.Startup.DataType, connectionString)
                    .UseNoneCommandParameter(true);

                // Echoes each SQL command to the console when this configuration flag is true.
                if (Config.GetValue<bool>("OrmOptions:UseMonitorCommand"))
                {
                    fsqlBuilder.UseMonitorCommand(cmd => Console.WriteLine(cmd.CommandText + Environment.NewLine));
                }

                var fsql = fsqlBuilder.Build();
                fsql.UseJsonMap();

                // The audit and entity-property handlers are attached only when the injected
                // options enable it.
                if (configureOptions?.ConfigEntityPropertyImage == true)
                {
                    fsql.Aop.AuditValue += new EventHandler<Aop.AuditValueEventArgs>(FreeSqlServiceCollectionExtensions.AuditValue);
                    fsql.Aop.ConfigEntityProperty += new EventHandler<Aop.ConfigEntityPropertyEventArgs>(FreeSqlServiceCollectionExtensions.ConfigEntityProperty);
                }

                return fsql;
            });

            // Both switch before any test, so every failure branch below must switch them back to
            // "main".
            fsql = fsqlCloud.Use(connectionString);
            DataService.ConnectionString = connectionString;
            bool isAuthorizedToken = false;
            bool isDatabaseAvailable = false;
            try
            {
                isDatabaseAvailable = fsql.Ado.ExecuteConnectTest();
                if (!isDatabaseAvailable)
                {
                    TpvService.Logs("数据连接失败", true);
                    await ToastService.Error("提示", "数据连接失败", true);
                    fsql = fsqlCloud.Use("main");
                    DataService.ConnectionString = "main";
                    return false;
                }
                var isResver = fsql.Ado.ExecuteScalar("select count(*) from pragma_table_info('String') where name='TaxType'").ToString();
                if (isResver != null && isResver == "1")
                {
                    TpvService.Logs("这是非餐饮数据库", true);
                    await ToastService.Error("警告", "参数不正确", true);
                    await Task.Delay(1000);
                    // Builds "logout?redirectUri=/" and forces a full page reload.
                    NavigationManager.NavigateTo(LogoutUrl + "=/", true);
                    fsql = fsqlCloud.Use("main");
                    DataService.ConnectionString = "main";
                    return false;
                }

                isAuthorizedToken = TpvService.CheckToken(fsql, token);
                if (!isAuthorizedToken)
                {
                    TpvService.Logs("这是未授权的登录", true);
                    await ToastService.Error("警告", "这是未授权的登录", true);
                    await Task.Delay(1000);
                    // Skips navigation when the page is already at the base address.
                    if (NavigationManager.BaseUri != NavigationManager.Uri)
                    {
                        NavigationManager.NavigateTo("/", true);
                    }

                    fsql = fsqlCloud.Use("main");
                    DataService.ConnectionString = "main";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                TpvService.Logs($"错误 {ex.Message}", true);
                await ToastService.Error("错误提示", ex.Message, true);
                fsql = fsqlCloud.Use("main");
                DataService.ConnectionString = "main";
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// Each of the four keys is read with the current PhpOption value passed as the default; the
    /// keys match those in SaveOption.
    /// </summary>
    public async Task LoadOption()
    {
        PhpOption.DDNS = await Storage.GetValue("OptionRes.DD", PhpOption.DDNS);
        PhpOption.pw = await Storage.GetValue("OptionRes.PP", PhpOption.pw);
        PhpOption.serverPort = await Storage.GetValue("OptionRes.PO", PhpOption.serverPort);
        PhpOption.v2014 = await Storage.GetValue("OptionRes.V", PhpOption.v2014);
    }

    /// <summary>
    /// Writes the same four keys that LoadOption reads; the closing toast is not awaited.
    /// </summary>
    public async Task SaveOption()
    {
        await Storage.SetValue("OptionRes.DD", PhpOption.DDNS);
        await Storage.SetValue("OptionRes.PP", PhpOption.pw);
        await Storage.SetValue("OptionRes.PO", PhpOption.serverPort);
        await Storage.SetValue("OptionRes.V", PhpOption.v2014);
        ToastService?.Success("保存成功", "保存成功", true);
    }

    public BreakPoint WindowSize { get; set; }

    /// <summary>
    /// Only breakpoints above Medium count as PC.
    /// </summary>
    public bool isPC => WindowSize > BreakPoint.Medium;

    public string dockViewOrdersName => isPC ? "DockViewOrdersPC" : "DockViewOrdersPhone";

    public DockContentType dockContentType => isPC ? DockContentType.Row : DockContentType.Stack;

    /// <summary>
    /// Fixed dock widths apply on PC; phones get null.
    /// </summary>
    public int? dock餐单Width => isPC ? 40 : null;

    public int? dock功能Width => isPC ? 20 : null;

    /// <summary>
    /// On the first call WindowSize is still None, so oldIsPC is null and there is no rerender.
    /// Later calls rerender only when the PC/phone side changes: Large to ExtraLarge does not,
    /// Large to Small does.
    /// </summary>
    public virtual Task OnChanged(BreakPoint size)
    {
        bool? oldIsPC = WindowSize != BreakPoint.None ? isPC : null;
        WindowSize = size;

        if (oldIsPC.HasValue && oldIsPC != isPC)
        {
            StateHasChanged();
        }


        return Task.CompletedTask;
    }

    /// <summary>
    /// App hosts are detected by an exact match on the base URI.
    /// </summary>
    public bool IsWinApp => NavigationManager.BaseUri == "https://0.0.0.0/";
    public bool IsMacApp => NavigationManager.BaseUri == "app://0.0.0.0/";

    public bool IsWinOrMacApp => IsWinApp || IsMacApp;

    private string LoginUrl = "login?redirectUri";

    private string LogoutUrl = "logout?redirectUri";
}
