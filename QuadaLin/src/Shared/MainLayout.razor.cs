/*
 * Renders the whole app shell in code: a BootstrapBlazorRoot that holds an AuthorizeView, a
 * Responsive breakpoint listener and a Reconnector, followed by Blazor's error bar. After the
 * first render, OnAfterRenderAsync reads layout preferences from IStorage and builds the menu list
 * from the signed-in user's claims and roles. It repeats this on any later render once a
 * PhpOption.OnSave event has set ForceLoad. The authorized Layout is held back until OnChanged
 * receives the first breakpoint and clears IsBusy. The window width then decides whether menus sit
 * in the header or a banner fills the side. The settings drawer edits the layout flags, and
 * SaveOption writes them back under the same "OptionRes.*" keys that LoadOption reads.
 */
using BootstrapBlazor.Components;
using BootstrapBlazor.WebAPI.Services;
using AlleRia.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Security.Claims;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using System.Globalization;
using System.Reflection;
using DORVOLIO.Models.Dto;
using QuadaLin.Component;

namespace AlleRia.Shared.Shared;

/// <summary>
/// All markup comes from the BuildRenderTree override. Localizer and Body are not declared here, so
/// they are inherited from the base class.
/// </summary>
public sealed class MainLayout : AppLayoutComponentBase
{
    /// <summary>
    /// Its BaseUri is the only input to IsWinApp and IsMacApp. Those two decide culture handling,
    /// the online-statistics menu entry and AdditionalAssemblies.
    /// </summary>
    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private NavigationManager Navigation { get; set; }

    [Inject, NotNull]
    private IConfiguration? Config { get; set; }

    /// <summary>
    /// RenderUserLinks appends "=/" to this value, so the logout link becomes
    /// "logout?redirectUri=/".
    /// </summary>
    private string LogoutUrl { set; get; } = "logout?redirectUri";

    /// <summary>
    ///  Storage服务实例
    /// </summary>
    [Inject, NotNull]
    private IStorage? Storage { get; set; }

    /// <summary>
    /// The initializer only covers the time before injection; the container's instance then
    /// replaces it. That instance supplies ForceLoad, IsAdmin, UserName, Title and LocalToken, plus
    /// the OnSave, OnMessage and OnClose events this layout subscribes to.
    /// </summary>
    [Inject]
    private PhpOption PhpOption { get; set; } = new PhpOption();

    [CascadingParameter]
    public Task<AuthenticationState> AuthenticationStateTask { get; set; }

    /// <summary>
    /// UseTabSet, IsFixedHeader, IsFixedFooter, IsFullSide and ShowFooter all follow one path.
    /// LoadOption fills them, the drawer switches edit them, RenderAuthorized passes them to Layout
    /// and SaveOption persists them.
    /// </summary>
    private bool UseTabSet { get; set; }

    /// <summary>
    /// Drawer visibility. The header gear link toggles it, the Drawer's IsOpenChanged writes it
    /// back, and SaveOption and PhpOption.OnClose set it to false.
    /// </summary>
    private bool IsOpen { get; set; }

    private bool IsFixedHeader { get; set; }

    private bool IsFixedFooter { get; set; }

    private bool IsFullSide { get; set; }

    private bool ShowFooter { get; set; }

    /// <summary>
    /// Stays null until an authenticated user passes through OnAfterRenderAsync. It is then rebuilt
    /// from scratch each time that block runs, and the same list feeds both Layout and the header
    /// Menu.
    /// </summary>
    private List<MenuItem>? Menus { get; set; }

    /// <summary>
    /// Read and saved like the layout flags, but LoadOption applies it to the thread cultures only
    /// inside the desktop app.
    /// </summary>
    private string? CultureName { get; set; }

    /// <summary>
    /// Passed to Layout as its "class" parameter. Nothing in this class changes it from the empty
    /// string.
    /// </summary>
    private string? Theme { get; set; } = "";

    /// <summary>
    /// 获得组件实例方法
    /// </summary>
    /// <returns></returns>
    protected override void OnInitialized()
    {
        base.OnInitialized();



    }

    /// <summary>
    /// Starts true so that RenderAuthorized omits the Layout entirely. Only OnChanged clears it,
    /// which happens once Responsive has reported a breakpoint.
    /// </summary>
    bool IsBusy = true;

    /// <summary>
    /// Expression-bodied, so each read builds new MenuItem objects and looks up Localizer with the
    /// culture current at that moment. Every rebuild of Menus therefore gets fresh items.
    /// </summary>
    IEnumerable<MenuItem> GeneralMenus => new[] {
                       new MenuItem
                        {
                            Text = Localizer!["常规"],
                            Icon = "fa-solid fa-fw fa-table",
                            Items = new List<MenuItem>()
                            {
                                new MenuItem{ Text=Localizer!["商品"],Url="/products"},
                                new MenuItem{ Text=Localizer!["客户"],Url="/customers"},
                                new MenuItem{ Text=Localizer!["用户"],Url="/users"},
                            }
                        }
                   };

    /// <summary>
    /// Yields two top-level items: a report group with two links and a standalone settings link.
    /// </summary>
    IEnumerable<MenuItem> ReportMenus => new[] {
                       new MenuItem
                        {
                            Text = Localizer!["报表"],
                            Icon = "fa-solid fa-fw fa-chart-line",
                            Items = new List<MenuItem>()
                            {
                                new MenuItem{ Text=Localizer!["单据"],Url="/OrderList"},
                                new MenuItem{ Text=Localizer!["图表"],Url="/dashboard"},
                            }
                        },
                                              new MenuItem
                        {
                            Text = Localizer!["设置"],
                            Url = "/Config",
                            Icon = "fa-solid fa-fw fa-cog",
                        }
                   };

    /// <summary>
    /// OnAfterRender 方法
    /// </summary>
    /// <param name="firstRender"></param>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // Runs on the first render and on any later render after OnSave has set ForceLoad. The
        // flag is cleared before the awaits, so renders triggered during loading do not enter this
        // block again.
        if (firstRender || PhpOption.ForceLoad)
        {
            PhpOption.ForceLoad = false;
            // If LoadOption throws, for example on an unknown culture name, the exception is
            // swallowed. Properties already assigned keep their new values, and the menu build
            // below still runs.
            try
            {
                await LoadOption();
                //刷新组件
                StateHasChanged();
            }
            catch (Exception e)
            {

            }

            var authenticationState = await AuthenticationStateTask;
            var user = authenticationState.User;
            // Anonymous users fall through with Menus unchanged, so the header and Layout receive
            // null menus.
            if (user?.Identity != null && user.Identity.IsAuthenticated)
            {
                // GenListDDNS is called only when a DSID claim exists and its value is not blank
                // or whitespace.
                if (user.HasClaim(c => c.Type == "DSID"))
                {
                    var connectionString = user.Claims.FirstOrDefault(c => c.Type == "DSID")?.Value;

                    if (!string.IsNullOrWhiteSpace(connectionString))
                    {
                        connectionString = PhpOption.GenListDDNS(connectionString);
                    }
                }
                // Every authenticated user starts with these two entries. NavLinkMatch.All makes
                // the "/" item active only on the exact root path, not on every path below it.
                Menus = new List<MenuItem>(2) {
                                    new MenuItem
                                    {
                                                   Text = Localizer!["餐台"],
                                                   Icon = "fa-solid fa-fw fa-flag",
                                                   Url = "/",
                                                   Match = NavLinkMatch.All,
                                    },

                                    new MenuItem
                                        {
                                            Text = Localizer!["菜单"],
                                            Icon = "fa-solid fa-fw fa-horse",
                                            Url = "/Menus",
                                        },

                                };

                // Users matching this role list get the general and report menus. For everyone
                // else PhpOption.IsAdmin decides. When it is false, a local-login link is added,
                // giving 3 items in all. When it is true, the general menus are added plus a
                // disabled item that only shows PhpOption.UserName.
                if (RoleExtensions.IsInRoleAny(user, "Administrators,Office超级用户,Superuser"))
                {
                    Menus.AddRange(GeneralMenus);
                    Menus.AddRange(ReportMenus);
                }
                else
                {
                    if (!PhpOption.IsAdmin)
                    {
                        Menus.Add(
                                    new MenuItem
                                    {
                                        Text = Localizer!["登录"],
                                        Icon = "fa-solid fa-fw fa-info",
                                        Url = "/locallogin",
                                    }
                            );
                    }
                    else
                    {
                        Menus.AddRange(GeneralMenus);
                        Menus.Add(
                                    new MenuItem
                                    {
                                        Text = PhpOption.UserName,
                                        IsDisabled = true,
                                    }
                            );
                    }
                }

                // Checked separately from the list above, so these entries are appended after
                // whichever branch ran. The online-statistics page is added only outside the
                // desktop app.
                if (user.IsInRole("Administrators"))
                {
                    if (!IsWinOrMacApp)
                    {
                        Menus.Add(
                                   new MenuItem
                                   {
                                       Text = Localizer!["在线人数统计"],
                                       Icon = "fa-solid fa-fw fa-cogs",
                                       Url = "/online",
                                   }
                           );
                    }
                    {
                        // The bare block above is not an else branch. The debug entry is therefore
                        // added for every Administrators user, whether in the desktop app or not.
                        Menus.Add(
                                   new MenuItem
                                   {
                                       Text = Localizer!["调试"],
                                       Icon = "fa-solid fa-fw fa-cogs",
                                       Url = "/DebugPage",
                                   }
                           );
                    }
                }
                //刷新组件
                StateHasChanged();
            }

        }

    }

    /// <summary>
    /// Subscribes to PhpOption's events exactly once, on the first render. The handlers use
    /// InvokeAsync so that StateHasChanged runs on the renderer's context even when the event is
    /// raised elsewhere.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {

        if (firstRender)
        {
            PhpOption.Title = "AlleRia";
            //监听本地保存事件
            PhpOption.OnSave += async ex =>
            {
                // Setting ForceLoad before re-rendering is what makes the following
                // OnAfterRenderAsync reload preferences and rebuild the menus.
                PhpOption.ForceLoad = true;
                await InvokeAsync(StateHasChanged);
            };
            //监听本地提示事件
            PhpOption.OnMessage +=async (msg) => { await InvokeAsync(StateHasChanged);  };

            //监听关闭事件
            PhpOption.OnClose += async (msg) => {
                // Closes the drawer before re-rendering, so the Drawer receives IsOpen false on
                // that render.
                IsOpen=false;
                await InvokeAsync(StateHasChanged);  
            };
        }
    }

    /// <summary>
    /// 加载设置方法
    /// </summary>
    public async Task LoadOption()
    {
        // Each read passes the property's current value as the second argument. Keys must match
        // the ones SaveOption writes.
        IsFullSide = await Storage.GetValue("OptionRes.IsFullSide", IsFullSide);
        IsFixedHeader = await Storage.GetValue("OptionRes.IsFixedHeader", IsFixedHeader);
        IsFixedFooter = await Storage.GetValue("OptionRes.IsFixedFooter", IsFixedFooter);
        ShowFooter = await Storage.GetValue("OptionRes.ShowFooter", ShowFooter);
        UseTabSet = await Storage.GetValue("OptionRes.UseTabSet", UseTabSet);
        CultureName = await Storage.GetValue("OptionRes.CultureName", CultureName);
        // LocalToken is read here but SaveOption does not write it back.
        PhpOption.LocalToken = await Storage.GetValue("OptionRes.LocalToken", PhpOption.LocalToken);

        // Only the desktop app applies the stored culture, and only as the default for new
        // threads. The CultureInfo constructor throws on a name it does not recognise, and the
        // catch in OnAfterRenderAsync absorbs that.
        if (IsWinOrMacApp)
        {
            if (CultureName != null)
            {
                var culture = new CultureInfo(CultureName);
                CultureInfo.DefaultThreadCurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;
            }
        }
    }

    /// <summary>
    /// 保存设置方法
    /// </summary>
    public async Task SaveOption()
    {
        // The drawer is closed first. Because SaveOption runs through an EventCallback bound to
        // this component, the component re-renders after the awaits complete.
        IsOpen = false;
        await Storage.SetValue("OptionRes.IsFullSide", IsFullSide);
        await Storage.SetValue("OptionRes.IsFixedHeader", IsFixedHeader);
        await Storage.SetValue("OptionRes.IsFixedFooter", IsFixedFooter);
        await Storage.SetValue("OptionRes.ShowFooter", ShowFooter);
        await Storage.SetValue("OptionRes.UseTabSet", UseTabSet);
        await Storage.SetValue("OptionRes.CultureName", CultureName);
    }

    BreakPoint WindowSize { get; set; }

    /// <summary>
    /// Compares the enum's underlying values, so only breakpoints ordered above Medium count as PC
    /// width.
    /// </summary>
    bool isPC => WindowSize > BreakPoint.Medium;

    private Task OnChanged(BreakPoint size)
    {
        // A WindowSize of None means no breakpoint has been seen yet, and oldIsPC is then null.
        // Trace: the first call with a wide size takes the else branch, clears IsBusy and renders
        // the Layout. A later change from wide to narrow makes oldIsPC true and isPC false, so it
        // takes the first branch and only re-renders.
        var oldIsPC = WindowSize == BreakPoint.None ? (bool?)null : isPC;
        WindowSize = size;

        if (oldIsPC != null && isPC != oldIsPC)
        {
            StateHasChanged();
        }
        else
        {
            IsBusy = false;
            StateHasChanged();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// 
    /// </summary>
    public bool IsWinApp => NavigationManager.BaseUri == "https://0.0.0.0/";
    /// <summary>
    /// 
    /// </summary>
    public bool IsMacApp => NavigationManager.BaseUri == "app://0.0.0.0/";
    /// <summary>
    /// 
    /// </summary>
    public bool IsWinOrMacApp => IsWinApp || IsMacApp;

    /// <summary>
    /// On narrow screens the side slot shows the banner instead of the menus. On wide screens the
    /// side is null and RenderHeader shows the Menu.
    /// </summary>
    private RenderFragment? RenderSide() => isPC ? null : Banner;

    /// <summary>
    /// A self-contained fragment, so its sequence number only needs to be unique within this
    /// fragment.
    /// </summary>
    RenderFragment Banner = builder => { builder.AddMarkupContent(9, "<div class=\"layout-banner\" ></div>"); };

    /// <summary>
    /// The error bar is a sibling of the root, outside authorization. Blazor's script shows the
    /// element with id "blazor-error-ui" on an unhandled error and wires its "reload" and "dismiss"
    /// links.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<BootstrapBlazorRoot>(0);
        builder.AddComponentParameter(1, "ChildContent", new RenderFragment(RenderRoot));
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "id", "blazor-error-ui");
        builder.AddContent(4, Localizer!["发生了未处理的错误,可能是网络变化或者服务器故障"].Value);
        builder.AddMarkupContent(5, ".\r\n    ");
        builder.OpenElement(6, "a");
        builder.AddAttribute(7, "href");
        builder.AddAttribute(8, "class", "reload");
        builder.AddContent(9, Localizer!["刷新"].Value);
        builder.CloseElement();
        builder.AddMarkupContent(10, "<a class=\"dismiss\">🗙</a>");
        builder.CloseElement();
    }

    /// <summary>
    /// Unauthorized users get the page Body with no Layout, drawer or menus. The Responsive
    /// component is what eventually calls OnChanged, which in turn lets the Layout appear.
    /// </summary>
    private void RenderRoot(RenderTreeBuilder builder)
    {
        builder.OpenComponent<AuthorizeView>(0);
        builder.AddComponentParameter(1, "Authorized", new RenderFragment<AuthenticationState>(RenderAuthorized));
        builder.AddComponentParameter(2, "NotAuthorized", new RenderFragment<AuthenticationState>(context => body => body.AddContent(0, Body)));
        builder.CloseComponent();

        builder.OpenComponent<Responsive>(3);
        builder.AddComponentParameter(4, "OnBreakPointChanged", new Func<BreakPoint, Task>(OnChanged));
        builder.CloseComponent();

        builder.OpenComponent<Reconnector>(5);
        builder.AddComponentParameter(6, "ReconnectingTemplate", new RenderFragment(RenderReconnecting));
        builder.AddComponentParameter(7, "ReconnectFailedTemplate", new RenderFragment(RenderReconnectFailed));
        builder.AddComponentParameter(8, "ReconnectRejectedTemplate", new RenderFragment(RenderReconnectRejected));
        builder.CloseComponent();
    }

    /// <summary>
    /// Sequence numbers are fixed per call site. When IsBusy skips the Layout, the Drawer keeps its
    /// numbers 19–24, so the diff stays stable. The Drawer is rendered even while the Layout is
    /// held back.
    /// </summary>
    private RenderFragment RenderAuthorized(AuthenticationState context) => builder =>
    {
        if (!IsBusy)
        {
            builder.OpenComponent<Layout>(0);
            builder.AddComponentParameter(1, "SideWidth", "0");
            builder.AddComponentParameter(2, "ShowGotoTop", true);
            builder.AddComponentParameter(3, "ShowCollapseBar", true);
            builder.AddComponentParameter(4, "ShowFooter", ShowFooter);
            builder.AddComponentParameter(5, "IsPage", true);
            builder.AddComponentParameter(6, "IsFullSide", IsFullSide);
            builder.AddComponentParameter(7, "IsFixedHeader", IsFixedHeader);
            builder.AddComponentParameter(8, "IsFixedFooter", IsFixedFooter);
            builder.AddComponentParameter(9, "Menus", Menus);
            builder.AddComponentParameter(10, "class", Theme);
            builder.AddComponentParameter(11, "TooltipText", "");
            builder.AddComponentParameter(12, "Side", RenderSide());
            builder.AddComponentParameter(13, "UseTabSet", UseTabSet);
            // Extra routing assemblies are supplied only in the browser; the desktop app passes
            // null.
            builder.AddComponentParameter(14, "AdditionalAssemblies", IsWinOrMacApp ? null : new[] { GetType().Assembly });
            builder.AddComponentParameter(15, "Header", RenderHeader(context));
            builder.AddComponentParameter(16, "Main", new RenderFragment(RenderMain));
            builder.AddComponentParameter(17, "Footer", new RenderFragment(RenderFooter));
            builder.AddComponentParameter(18, "NotFound", new RenderFragment(notFound => notFound.AddMarkupContent(0, "<p>Sorry, there's nothing at this address.</p>")));
            builder.CloseComponent();
        }

        builder.OpenComponent<Drawer>(19);
        builder.AddComponentParameter(20, "Placement", Placement.Right);
        builder.AddComponentParameter(21, "IsBackdrop", true);
        builder.AddComponentParameter(22, "IsOpen", IsOpen);
        // Writes the drawer's own open and close changes, such as a backdrop click, back into
        // IsOpen.
        builder.AddComponentParameter(23, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, value => IsOpen = value));
        builder.AddComponentParameter(24, "ChildContent", new RenderFragment(RenderSettings));
        builder.CloseComponent();
    };

    /// <summary>
    /// Shows PhpOption.Title, a spacer for small screens, the menus when at PC width, and the user
    /// block. The display name falls back from the "displayname" claim to Identity.Name, then to
    /// "". For example, with no claim and a name of "user1", the result is "user1".
    /// </summary>
    private RenderFragment RenderHeader(AuthenticationState context) => builder =>
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "ms-3 flex-sm-fill d-sm-block");
        builder.AddContent(2, PhpOption.Title);
        builder.CloseElement();
        builder.AddMarkupContent(3, "<div class=\"flex-fill d-sm-none\"></div>");

        if (isPC)
        {
            builder.OpenComponent<Menu>(4);
            builder.AddComponentParameter(5, "Items", Menus);
            builder.CloseComponent();
        }

        var claims = context.User.Claims;
        var displayName = claims.FirstOrDefault(c => c.Type == "displayname")?.Value ?? context.User.Identity?.Name ?? "";

        builder.OpenComponent<Logout>(6);
        builder.AddComponentParameter(7, "ImageUrl", "_content/AlleRia.Shared/favicon.jpg");
        builder.AddComponentParameter(8, "DisplayName", displayName);
        builder.AddComponentParameter(9, "UserName", claims.FirstOrDefault(c => c.Type == ClaimTypes.Email)?.Value);
        // Takes only the first role claim. With no role claim the text becomes "()".
        builder.AddComponentParameter(10, "PrefixUserNameText", "(" + claims.FirstOrDefault(c => c.Type == ClaimTypes.Role)?.Value + ")");
        builder.AddComponentParameter(11, "LinkTemplate", new RenderFragment(RenderUserLinks));
        builder.CloseComponent();
    };

    /// <summary>
    /// Each link stops click propagation so that clicking inside the user dropdown is not handled
    /// by the elements around it.
    /// </summary>
    private void RenderUserLinks(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "a");
        builder.AddAttribute(1, "class", "mt-1");
        builder.AddAttribute(2, "href", "https://sso.example/Identity/Account/Manage");
        builder.AddEventStopPropagationAttribute(3, "onclick", true);
        builder.AddMarkupContent(4, "<i class=\"fa-solid fa-suitcase\"></i>");
        builder.AddContent(5, Localizer!["个人中心"].Value);
        builder.CloseElement();

        builder.OpenElement(6, "a");
        builder.AddAttribute(7, "class", "mt-1");
        // Toggles the settings drawer. The EventCallback re-renders this component, so the Drawer
        // receives the new IsOpen.
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsOpen = !IsOpen));
        builder.AddEventStopPropagationAttribute(9, "onclick", true);
        builder.AddMarkupContent(10, "<i class=\"fa-solid fa-cog\"></i>");
        builder.AddContent(11, Localizer!["设置"].Value);
        builder.CloseElement();

        builder.OpenElement(12, "a");
        builder.AddAttribute(13, "class", "mt-1");
        builder.AddEventStopPropagationAttribute(14, "onclick", true);
        builder.AddMarkupContent(15, "<i class=\"fa-solid fa-bell\"></i>");
        builder.AddContent(16, Localizer!["通知"].Value);
        // The badge is rendered with no content.
        builder.AddMarkupContent(17, "<span class=\"badge badge-pill badge-success\"></span>");
        builder.CloseElement();

        builder.OpenComponent<QuadaLin.Component.CultureChooser>(18);
        builder.AddComponentParameter(19, "class", "m-3 ms-0");
        builder.CloseComponent();

        builder.OpenComponent<LogoutLink>(20);
        builder.AddComponentParameter(21, "Url", LogoutUrl + "=/");
        builder.CloseComponent();
    }

    /// <summary>
    /// Cascades this layout instance to every page. IsFixed tells Blazor the value never changes,
    /// so descendants are not re-rendered through the cascade.
    /// </summary>
    private void RenderMain(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<MainLayout>>(0);
        builder.AddComponentParameter(1, "Value", this);
        builder.AddComponentParameter(2, "IsFixed", true);
        builder.AddComponentParameter(3, "ChildContent", new RenderFragment(content => content.AddContent(0, Body)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Static footer holding one external link that opens in a new tab.
    /// </summary>
    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-center flex-fill");
        builder.OpenElement(2, "a");
        builder.AddAttribute(3, "class", "page-layout-demo-footer-link");
        builder.AddAttribute(4, "href", "https://vendor.example");
        builder.AddAttribute(5, "target", "_blank");
        builder.AddContent(6, Localizer!["中讯科技"].Value);
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Switch and layout-tile changes only update the in-memory flags and take effect on the next
    /// render. They are persisted only when the save button runs SaveOption.
    /// </summary>
    private void RenderSettings(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "layout-drawer-body");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "btn btn-info w-100");
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveOption));
        builder.AddContent(5, Localizer!["保存设置"].Value);
        builder.CloseElement();

        builder.OpenComponent<GroupBox>(6);
        builder.AddComponentParameter(7, "Title", Localizer!["布局调整"].Value);
        builder.AddComponentParameter(8, "ChildContent", new RenderFragment(RenderLayoutChoice));
        builder.CloseComponent();

        builder.OpenComponent<GroupBox>(9);
        builder.AddComponentParameter(10, "Title", Localizer!["固定调整"].Value);
        // All three RenderSwitch calls share one builder. Each opens its own region with sequence
        // 0, 1 or 2, so their inner numbers do not clash.
        builder.AddComponentParameter(11, "ChildContent", new RenderFragment(fixedBuilder =>
        {
            RenderSwitch(fixedBuilder, 0, "row", IsFixedHeader, value => IsFixedHeader = value, () => IsFixedHeader, Localizer!["固定页头"].Value);
            RenderSwitch(fixedBuilder, 1, "row mt-3", IsFixedFooter, value => IsFixedFooter = value, () => IsFixedFooter, Localizer!["固定页脚"].Value);
            RenderSwitch(fixedBuilder, 2, "row mt-3", ShowFooter, value => ShowFooter = value, () => ShowFooter, Localizer!["显示页脚"].Value);
        }));
        builder.CloseComponent();

        builder.OpenComponent<GroupBox>(12);
        builder.AddComponentParameter(13, "Title", Localizer!["更多设置"].Value);
        builder.AddComponentParameter(14, "ChildContent", new RenderFragment(moreBuilder =>
        {
            // The label follows the current value: "多标签" when UseTabSet is true and "单页" when it
            // is false.
            RenderSwitch(moreBuilder, 0, "row", UseTabSet, value => UseTabSet = value, () => UseTabSet, UseTabSet ? Localizer!["多标签"].Value : Localizer!["单页"].Value);
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// Two clickable tiles for IsFullSide. The tile matching the current value gets the "active"
    /// class, and clicking one sets the flag to true (left tile) or false (right tile).
    /// </summary>
    private void RenderLayoutChoice(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col-6");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "layout-item " + (IsFullSide ? "active d-flex" : "d-flex"));
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsFullSide = true));
        builder.AddAttribute(7, "data-toggle", "tooltip");
        builder.AddAttribute(8, "title", Localizer!["左右结构"].Value);
        builder.AddMarkupContent(9, "<div class=\"layout-right d-flex flex-column flex-fill\"><div class=\"layout-right-header\"></div><div class=\"layout-right-body flex-fill\"></div><div class=\"layout-right-footer\"></div></div>");
        builder.AddMarkupContent(10, "<div class=\"layout-left d-flex flex-column\"><div class=\"layout-left-header\"></div><div class=\"layout-left-body flex-fill\"></div></div>");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "col-6");
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "layout-item flex-column " + (IsFullSide ? "d-flex" : "active d-flex"));
        builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsFullSide = false));
        builder.AddAttribute(16, "data-toggle", "tooltip");
        builder.AddAttribute(17, "title", Localizer!["上下结构"].Value);
        builder.AddMarkupContent(18, "<div class=\"layout-top\"></div>");
        builder.AddMarkupContent(19, "<div class=\"layout-body d-flex flex-fill\"><div class=\"layout-left\"></div><div class=\"layout-right flex-fill\"></div></div><div class=\"layout-right-footer\"></div>");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// OpenRegion gives each call a private sequence space, so every call can reuse 0–14
    /// internally. The value, the callback and the expression together form the usual two-way
    /// binding trio for the Switch.
    /// </summary>
    private void RenderSwitch(RenderTreeBuilder builder, int sequence, string rowClass, bool value, Action<bool> valueChanged, Expression<Func<bool>> valueExpression, string label)
    {
        builder.OpenRegion(sequence);

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", rowClass);

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col-6 d-flex align-items-center");
        builder.OpenComponent<Switch>(4);
        builder.AddComponentParameter(5, "OnColor", Color.Success);
        builder.AddComponentParameter(6, "OffColor", Color.Secondary);
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<bool>(this, valueChanged));
        builder.AddComponentParameter(9, "ValueExpression", valueExpression);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "col-6 text-right");
        builder.OpenElement(12, "span");
        builder.AddAttribute(13, "class", "cell-label");
        builder.AddContent(14, label);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();

        builder.CloseRegion();
    }

    /// <summary>
    /// Shown by the Reconnector while the circuit is reconnecting. Its only action is a full page
    /// reload.
    /// </summary>
    private void RenderReconnecting(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<div class=\"connection-mask\"></div>");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "connection-body");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "col-12 col-sm-5");
        builder.OpenElement(7, "p");
        builder.AddContent(8, Localizer!["需要重新连接数据"].Value);
        builder.CloseElement();
        builder.OpenElement(9, "p");
        builder.AddContent(10, Localizer!["正在连接..."].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "col-12 col-sm-2");
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "d-flex align-items-center justify-content-center h-100");
        builder.OpenElement(15, "a");
        builder.AddAttribute(16, "href", "javascript: location.reload()");
        builder.AddAttribute(17, "class", "btn btn-primary");
        builder.AddContent(18, Localizer!["刷新"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Shown when reconnection fails. It offers a new attempt through window.Blazor.reconnect() or
    /// a full page reload.
    /// </summary>
    private void RenderReconnectFailed(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<div class=\"connection-mask\"></div>");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "connection-body");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "col-12 col-sm-5");
        builder.OpenElement(7, "p");
        builder.AddContent(8, Localizer!["连接失败，请确认网络是否正常"].Value);
        builder.CloseElement();
        builder.OpenElement(9, "p");
        builder.AddContent(10, Localizer!["你可以尝试"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "col-12 col-sm-2");
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "d-flex align-items-center justify-content-center h-100");
        builder.OpenElement(15, "a");
        builder.AddAttribute(16, "href", "javascript: window.Blazor.reconnect()");
        builder.AddAttribute(17, "class", "btn btn-primary mb-3");
        builder.AddContent(18, Localizer!["重新连接"].Value);
        builder.CloseElement();
        builder.OpenElement(19, "a");
        builder.AddAttribute(20, "href", "javascript:location.reload()");
        builder.AddAttribute(21, "class", "btn btn-info");
        builder.AddContent(22, Localizer!["刷新"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Shown when the server rejects reconnection. Only a full page reload is offered here.
    /// </summary>
    private void RenderReconnectRejected(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<div class=\"connection-mask\"></div>");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "connection-body");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "col-12 col-sm-5");
        builder.OpenElement(7, "p");
        builder.AddContent(8, Localizer!["可能是网络变化或者服务器故障"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "col-12 col-sm-2");
        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "d-flex align-items-center justify-content-center h-100");
        builder.OpenElement(13, "a");
        builder.AddAttribute(14, "href", "javascript:location.reload()");
        builder.AddAttribute(15, "class", "btn btn-primary");
        builder.AddContent(16, Localizer!["刷新"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
