/*
 * Runs the order-taking page for one desk: it loads or creates the order through
 * DataService.NewOrUpdate, then keeps two lists in step by UserCode. These are OrdersDto, the
 * lines on the order, and OrdersMenu, the menu items with their ordered quantities. Loading waits
 * for the first render; IsBusy stays true until then, which stops Refresh from rendering early.
 * The button lists are built only after that first Refresh, because some button captions read the
 * loaded order. Quantity and remark edits update the local lists and render at once. They are then
 * saved on a background task, whose result is applied back through InvokeAsync.
 */
using QuadaLin.Component;
using DORVOLIO.Models.Restaurant;
using static DORVOLIO.Restaurant.Rservice;
using BootstrapBlazor.Components;
using DORVOLIO.Service;
using FreeSql.Internal.CommonProvider;
using FreeSql.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Identity;
using FreeSql;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models;
using static DORVOLIO.EnumsRes;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components.Web;
using Newtonsoft.Json;

namespace AlleRia.Shared.Pages;

[Authorize]
[TabItemOption(Text = "点餐", Closable = false)]
[Route("/Orders")]
[Route("/Orders/{CustomerID}")]
[Route("/Orders/{CustomerID}/{OrderID:int}")]
[Route("/Order/{CustomerID}/{CustomerName}")]
[Route("/Order/{CustomerID}/{CustomerName}/{OrderID:int}")]
public partial class Orders : AppComponentBase
{
    /// <summary>
    /// Used only by the 复位 layout button, which calls Reset on it. It is declared default!, so it
    /// must be assigned before that button is clicked.
    /// </summary>
    private DockView DockView { get; set; } = default!;

    [Inject]
    private DialogService DialogService { get; set; } = default!;

    /// <summary>
    /// Bound from the route. It is passed to NewOrUpdate and shown on the 换台 button, and a desk
    /// change replaces it with the chosen desk.
    /// </summary>
    [DisplayName("客户号")]
    [Parameter]
    public string? CustomerID { get; set; }

    /// <summary>
    /// Replaced by the value that DataService.ChangeDesk returns after a desk change.
    /// </summary>
    [DisplayName("台号")]
    [Parameter]
    public string? CustomerName { get; set; }

    [DisplayName("搜索")]
    [Parameter]
    public string? SearchText { get; set; }

    /// <summary>
    /// Refresh overwrites this with the id that NewOrUpdate returns, so a route without an order id
    /// still ends up with one. Calls made while it is null pass 0 through GetValueOrDefault.
    /// </summary>
    [DisplayName("单号")]
    [Parameter]
    public int? OrderID { get; set; }

    /// <summary>
    /// Set true after the first load. Refresh also sets it, to its refreshOrdersMenuList argument,
    /// whenever it replaces OrdersMenu with a fresh list.
    /// </summary>
    private bool RefreshOrdersMenuList { get; set; } = false;
    /// <summary>
    /// Set true whenever a quantity in OrdersMenu or OrdersDto is changed in place; nothing in this
    /// class sets it back to false.
    /// </summary>
    private bool RefreshQuantity { get; set; } = false;


    /// <summary>
    /// Time of the last Refresh that carried a usercode; the single-item quantity sync in Refresh
    /// is skipped within 3 seconds of it.
    /// </summary>
    private DateTime LastRefresh { get; set; }

    private OrdersMenuList? OrdersMenuList { get; set; }

    /// <summary>
    /// Result of the last NewOrUpdate. Its Order holds the Discount and Body that the dialogs edit
    /// and the buttons display, and its OrdersMenu seeds the local menu list.
    /// </summary>
    private NewOrdersPack OrdersPack { get; set; } = new();

    private List<ResOrdersDto> OrdersDto { get; set; } = new();

    /// <summary>
    /// Kept across refreshes and patched in place, so the item objects only change when the list is
    /// empty or a reload is forced.
    /// </summary>
    private List<ResOrdersMenu> OrdersMenu { get; set; } = new();

    /// <summary>
    /// 功能
    /// </summary>
    private List<BtnFun> FunList { get; set; } = new();

    /// <summary>
    /// 布局
    /// </summary>
    private List<BtnFun> LayoutList { get; set; } = new();

    /// <summary>
    /// 改价
    /// </summary>
    private List<BtnFun> PriceList { get; set; } = new();

    private int? CategoryID { get; set; } = null;

    /// <summary>
    /// 总
    /// </summary>
    private decimal Total { get; set; } = default!;

    /// <summary>
    /// 收银组件
    /// </summary>
    private CustomerPayChange PayChange { get; set; } = new CustomerPayChange();

    /// <summary>
    /// Either panel may be null; OnChangeQuantity pushes the saved subtotal to each one that is
    /// set.
    /// </summary>
    private OrderTotal? TotalMovil;
    private OrderTotal? TotalPC;

    /// <summary>
    /// Holds layout JSON that the layout buttons set to the PC or phone configuration, either raw
    /// or compacted.
    /// </summary>
    private string LayoutConfig = default!;


    /// <summary>
    /// Set by clicking an order line, or by Refresh when a product is selected by usercode.
    /// </summary>
    private ResOrdersDto? SelectItem { get; set; } = default!;


    private void OpenDrawer()
    {
    }

    /// <summary>
    /// Empties the details of the current order, using 0 when no id is set. It then reloads without
    /// forcing a new menu list, so existing menu items only get their quantities copied.
    /// </summary>
    private async Task 清空()
    {
        DataService.EmptyOrderDetails(OrderID.GetValueOrDefault());
        await Refresh(false, null, true, false);
    }

    private async Task 销单()
    {
        // Only users in one of the listed roles may cancel the desk; everyone else gets the
        // restriction message and stays on the page.
        if (User.IsInRoleAny("Administrators,Office超级用户,Superuser"))
        {
            DataService.CancelDesk(OrderID.GetValueOrDefault());
            await BackToHome();
        }
        else
        {
            await ShowBottomMessage("功能受限制", false);
        }

    }

    private async Task 发票()
    {
        await ShowBottomMessage("未实现", false);
    }

    private async Task 分单()
    {
        await ShowBottomMessage("未实现", false);
    }

    private async Task 餐单()
    {
        await ShowBottomMessage("未实现", false);
    }


    private async Task 功能()
    {
        await ShowBottomMessage("未实现", false);
    }


    protected override void OnInitialized()
    {
        // Keeps Refresh and the timer loop in worker from rendering or refreshing until the first
        // load in OnAfterRenderAsync has finished.
        IsBusy = true;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        if (firstRender)
        {
            // Only legal or demo users load data; for anyone else the page stays busy and empty.
            if (IsLegalUser || IsDemoUser)
            {
                await CheckLocalToken(true, "订单");
                // Must run before InitBtnFuns, because the 折扣 and 人数 captions read
                // OrdersPack.Order, which this call fills.
                await Refresh(false, null, true, false);
                InitBtnFuns();
                RefreshOrdersMenuList = true;
                // Refresh skipped rendering while busy, so the busy flag is cleared first and then
                // an explicit render shows the loaded data.
                IsBusy = false;
                StateHasChanged();
            }
        }
    }

    /// <summary>
    /// Rebuilds all three button lists. Captions such as the desk, discount and persons are copied
    /// as strings when the lists are built, so this method is called again after each of those
    /// values changes. The click handlers read OrderID only when they run.
    /// </summary>
    protected void InitBtnFuns()
    {
        PriceList = new List<BtnFun>
        {
            new BtnFun(Localizer["打印"],  async ()=> await PrintIt(PrintType.打印餐单, OrderID.GetValueOrDefault())),
            new BtnFun(Localizer["换台"],  async ()=> await OnChangeDeskClick(),Description: CustomerID),
            new BtnFun(Localizer["刷新"],   async ()=> await Refresh(false, null, true,false)),

            new BtnFun(Localizer["整单"], async () => await PrintIt(PrintType.非后厨全单,OrderID.GetValueOrDefault())),
            new BtnFun(Localizer["厨单"], async ()=> await PrintIt(PrintType.整单后厨,OrderID.GetValueOrDefault())),
            new BtnFun(Localizer["吧单"], async ()=> await PrintIt(PrintType.标签打印,OrderID.GetValueOrDefault())),

            new BtnFun(Localizer["结账"],  async ()=> await OnPayClick(),Color.Primary),
            new BtnFun(Localizer["现金"],   async ()=> await Pay(PayMode.现金),Color.Primary),
            new BtnFun(Localizer["刷卡"],   async ()=> await Pay(PayMode.刷卡),Color.Primary),
            new BtnFun(Localizer["其他"],   async ()=> await Pay(PayMode.其他),Color.Primary),
            new BtnFun(Localizer["饭票"],   async ()=> await Pay(PayMode.饭票),Color.Primary),

            new BtnFun(Localizer["返回"], async ()=> await BackToHome())
        };
        FunList = new List<BtnFun>
        {
            new BtnFun(Localizer["折扣"],   async ()=> await OnDiscountDialogClick(),Description: OrdersPack.Order.Discount.ToString()),
            new BtnFun(Localizer["人数"],   async ()=> await OnPersonsClick(),Description: OrdersPack.Order.Body.ToString()),
            new BtnFun(Localizer["备注"],   async ()=> await PrintIt(PrintType.打印餐单,OrderID.GetValueOrDefault())),
            new BtnFun(Localizer["清空"], async ()=> await 清空(), Color.None, null, Localizer["是否确认清空单据"]),
            new BtnFun(Localizer["销单"], async () => await 销单(), Color.Danger, null, Localizer["是否确认注销单据"]),
            new BtnFun(Localizer["发票"], async ()=> await 发票()),
            new BtnFun(Localizer["分单"], async ()=> await 分单()),
            new BtnFun(Localizer["外卖"], async ()=> await PrintIt(PrintType.打印餐单,OrderID.GetValueOrDefault())),
            new BtnFun(Localizer["钱箱"], async ()=> await 钱箱()),
            new BtnFun(Localizer["餐单"], async ()=> await 餐单()),
            new BtnFun(Localizer["功能"], async ()=> await 功能())
        };
        LayoutList = new List<BtnFun>
        {
            new BtnFun(Localizer["复位"],  async ()=> await DockView.Reset()),
            new BtnFun(Localizer["锁定"],  ()=>{
                OnToggleLock();
                StateHasChanged();
            }),
            new BtnFun(Localizer["布局"],  ()=>
            {
                // Swaps between the two raw layout strings; any value other than the raw PC string
                // switches to PC.
                LayoutConfig = LayoutConfig == PcConfig ? PhoneConfig : PcConfig;
            }),
            new BtnFun(Localizer["PC"], ()=>LayoutConfig = JsonFormattingNone(PcConfig)),
            new BtnFun(Localizer["PDA"], ()=>LayoutConfig = JsonFormattingNone(PhoneConfig)),
            new BtnFun(Localizer["缩小"], async ()=> await PrintIt(PrintType.打印餐单,OrderID.GetValueOrDefault()))
        };
    }





    /// <summary>
    /// 结账
    /// </summary>
    private async Task OnPayClick()
    {
        // The dialog starts from the current order id and the Total known to this page.
        PayChange.OrderID = OrderID.GetValueOrDefault();
        PayChange.SubTotal = Total;

        // OnResult stores the dialog's choice here, and ValueChanged replaces PayChange with the
        // edited copy. Payment goes ahead if either this captured value or the returned modal
        // result is Yes.
        var dialogResult = DialogResult.Unset;
        var result = await DialogService.ShowModal<PayDialog>(new ResultDialogOption()
        {
            Title = Localizer["收款"],
            Size = Size.Medium,
            IsDraggable = true,
            ComponentParameters = new Dictionary<string, object?>
            {
                 ["Value"] = PayChange,
                 ["OnResult"] = EventCallback.Factory.Create<DialogResult>(this, v=> dialogResult = v),
                 ["ValueChanged"] = EventCallback.Factory.Create<CustomerPayChange>(this, v => PayChange = v)
            },
            ShowFooter = false
        });

        if (dialogResult == DialogResult.Yes || result == DialogResult.Yes)
        {

            // DataService.Pay returns the text shown in the toast, and it is given BackToHome as a
            // callback to leave the page.
            await ToastService.Information(DataService.Pay(PayChange, PayModes.按单结账,null,null,async ()=> await BackToHome()));

        }

    }


    /// <summary>
    /// 支付
    /// </summary>
    private async Task Pay(PayMode payMode = PayMode.现金)
    {

        // Puts the whole Total into the one field that matches the mode and zeroes the rest. For
        // example, a Total of 58.50 with 刷卡 gives VISA 58.50 and Cash, PayOthers and Vouchers 0.
        // The same payment dialog then opens prefilled.
        PayChange.PayMode = payMode;
        PayChange.Cash = payMode == PayMode.现金 ? Total : 0;
        PayChange.VISA = payMode == PayMode.刷卡 ? Total : 0;
        PayChange.PayOthers = payMode == PayMode.其他 ? Total : 0;
        PayChange.Vouchers = payMode == PayMode.饭票 ? Total : 0;

        await OnPayClick();
    }


    /// <summary>
    /// 换台
    /// </summary>
    private async Task OnChangeDeskClick()
    {
        // Stays empty when the dialog closes without a desk being chosen, and in that case nothing
        // is changed.
        var dialogResult = String.Empty;
        await DialogService.ShowModal<Desks>(new ResultDialogOption()
        {
            Title = Localizer["换台"],
            IsDraggable = true,
            Size = Size.ExtraExtraLarge,
            ShowMaximizeButton= true,
            IsScrolling = true,
            ComponentParameters = new Dictionary<string, object?>
            {
                 ["OrderID"] = OrderID.GetValueOrDefault(),
                 ["CustomerID"] = (CustomerID??""),
                 ["OnResult"] = EventCallback.Factory.Create<String>(this, v=> dialogResult = v),
            },
            ShowFooter = false
        });

        if (!string.IsNullOrEmpty(dialogResult))
        {
            // The toast is built before CustomerID is overwritten, so it shows both the old and
            // the new desk.
            await ToastService.Information(Localizer["换台"], $"{Localizer["台号"]}{CustomerID}{Localizer["换为"]}{dialogResult}");
            CustomerID = dialogResult;
            // Saves the move and takes the display name that the service returns for the new desk.
            CustomerName = DataService.ChangeDesk(OrderID.GetValueOrDefault(), CustomerID);
            InitBtnFuns();
            StateHasChanged();
        }
    }

    /// <summary>
    /// 设置人数
    /// </summary>
    private async Task OnPersonsClick()
    {
        // Reuses the discount number pad for the head count, seeded with the current Body as an
        // integer string.
        var dialogResult = String.Empty;
        await DialogService.ShowModal<DiscountDialog>(new ResultDialogOption()
        {
            Title = Localizer["人数"],
            Size = Size.ExtraSmall,
            IsDraggable = true,
            ComponentParameters = new Dictionary<string, object?>
            {
                 ["NumPadvalue"] = OrdersPack.Order.Body.ToInt().ToString(),
                 ["OnResult"] = EventCallback.Factory.Create<String>(this, v=> dialogResult = v),
            },
            ShowFooter = false
        });

        if (!string.IsNullOrEmpty(dialogResult))
        {
            // The count is stored locally, then saved, and the buttons are rebuilt so the 人数
            // caption shows the new value.
            OrdersPack.Order.Body = Convert.ToInt32(dialogResult);
            await ToastService.Information(Localizer["提示"], $"{Localizer["人数"]}{dialogResult}");
            DataService.ChangePersons(OrderID.GetValueOrDefault(), Convert.ToInt32(dialogResult));
            InitBtnFuns();
            StateHasChanged();
        }
    }


    /// <summary>
    /// 折扣
    /// </summary>
    private async Task OnDiscountDialogClick()
    {
        // The number pad starts from the current discount converted with ToInt.
        var dialogResult = String.Empty;
        await DialogService.ShowModal<DiscountDialog>(new ResultDialogOption()
        {
            Title = Localizer["折扣"],
            Size = Size.ExtraSmall,
            IsDraggable = true,
            ComponentParameters = new Dictionary<string, object?>
            {
                 ["NumPadvalue"] = OrdersPack.Order.Discount.ToInt().ToString(),
                 ["OnResult"] = EventCallback.Factory.Create<String>(this, v=> dialogResult = v),
            },
            ShowFooter = false
        });

        if (!string.IsNullOrEmpty(dialogResult))
        {
            OrdersPack.Order.Discount = Convert.ToSingle(dialogResult);
            await ToastService.Information(Localizer["提示"], $"{Localizer["折扣"]}{dialogResult}");
            // ChangeDiscount saves the discount and returns the order total that follows from it,
            // and that total replaces Total.
            Total = DataService.ChangeDiscount(OrderID.GetValueOrDefault(), OrdersPack.Order.Discount.GetValueOrDefault());
            InitBtnFuns();
            StateHasChanged();
        }
    }


    /// <summary>
    /// Starts a background loop that refreshes the page every 5 minutes while it is not busy. The
    /// refresh goes through InvokeAsync so it runs on the component's dispatcher. Cancelling
    /// CtsReload ends the delay with TaskCanceledException, which is logged as the timer stopping;
    /// any other exception quietly ends the loop.
    /// </summary>
    public void worker()
    {
        TpvService.Logs($"{CTSTitle} 页面数据定时器启动");
        CtsReload = new CancellationTokenSource();
        _ = Task.Run(async () =>
        {
            try
            {
                // When CtsReload is null the condition becomes null ?? false, which is false, so
                // the loop stops.
                while (!CtsReload?.IsCancellationRequested ?? false)
                {
                    // With no token source an already-cancelled token is passed, so the delay
                    // throws at once and the cancel path runs.
                    await Task.Delay(TimeSpan.FromMinutes(5), CtsReload?.Token ?? new CancellationToken(true));
                    {
                        if (!IsBusy)
                        {
                            await InvokeAsync(() => Refresh(false, null, true, false));
                            TpvService.Logs($"{CTSTitle} 页面数据刷新", true);
                        }
                    }
                }
            }
            catch (TaskCanceledException)
            {
                TpvService.Logs($"{CTSTitle} 页面数据定时器注销");
            }
            catch { }
        });
    }

    /// <summary>
    /// Refreshes without a full menu quantity copy, which lets the single-item sync run and selects
    /// the order line for this usercode.
    /// </summary>
    private async Task OnSelectProduct(string? usercode = null)
    {
        await Refresh(true, usercode, false);
    }


    /// <summary>
    /// Reloads the order and then reconciles the local lists. A usercode allows a targeted quantity
    /// sync for one item. isSelectProduct selects that item's line. refreshOrdersMenuList copies
    /// every menu quantity, and forceReload replaces the menu list outright.
    /// </summary>
    private async Task Refresh(bool isSelectProduct = false, string? usercode = null, bool refreshOrdersMenuList = true, bool forceReload = false)
    {
        OrdersPack = DataService.NewOrUpdate(OrderID, CustomerID, CustomerName, CategoryID, SearchText);
        // Adopts the id that the service returns, so later calls use the order just created or
        // loaded.
        OrderID = OrdersPack.OrderID;
        OrdersDto = OrdersPack.OrderDetalis;
        Total = OrdersPack.Total;

        if (usercode != null && OrdersDto != null)
        {
            var duration = DateTime.Now - LastRefresh;
            // This sync needs both a partial refresh and more than 3 seconds since the last one.
            // For example, a refresh at 12:00:00 and then another at 12:00:02 skips it, while one
            // at 12:00:04 runs it.
            if (!refreshOrdersMenuList && duration.TotalSeconds > 3)
            {
                var itemOrdersMenu = OrdersMenu.Where(a => a.UserCode == usercode).FirstOrDefault();
                var itemOrdersDto = OrdersDto.Where(a => a.UserCode == usercode).FirstOrDefault();
                if (itemOrdersMenu != null && itemOrdersDto != null && itemOrdersMenu.Quantity != itemOrdersDto.Quantity)
                {
                    itemOrdersMenu.Quantity = itemOrdersDto.Quantity;
                    RefreshQuantity = true;
                }


                itemOrdersMenu = null;
                itemOrdersDto = null;
            }

            if (isSelectProduct)
            {
                // First requires a line with this UserCode to exist on the reloaded order;
                // otherwise it throws.
                SelectItem = OrdersDto.Where(a => a.UserCode == usercode).First();
            }

            LastRefresh = DateTime.Now;
        }

        // The list is replaced only when it is empty or a reload is forced. Otherwise the existing
        // objects keep their identity and only get new quantities, and a menu item missing from
        // the new pack gets the default quantity from FirstOrDefault.
        if (!OrdersMenu.Any() || forceReload)
        {
            OrdersMenu = OrdersPack.OrdersMenu;
            RefreshOrdersMenuList = refreshOrdersMenuList;
        }
        else
        {
            if (refreshOrdersMenuList)
            {
                OrdersMenu.ForEach(a => a.Quantity = OrdersPack.OrdersMenu.Where(b => b.UserCode == a.UserCode).Select(b => b.Quantity).FirstOrDefault());
            }
        }

        // While busy the first load renders explicitly, so this render is skipped.
        if (!IsBusy)
        {
            await InvokeAsync(StateHasChanged);
        }
    }


    /// <summary>
    /// Whether the price and quantity popup is open. It opens on a line click and closes on the 关闭
    /// button, on a remark change, and on a quantity change unless closePop is false.
    /// </summary>
    private bool isPopUpChangePrice { get; set; } = false;

    private Task OnOrderListItemClick(ResOrdersDto item)
    {
        // The popup opens when the order settlement config is enabled, and on every non-PC layout
        // whatever that setting is.
        isPopUpChangePrice = DataService.GetConfigBool(ConfigKey.启用订单收款结算功能) || !isPC;
        SelectItem = item;
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Parses the JSON and writes it back without indentation; invalid JSON makes Newtonsoft throw.
    /// </summary>
    private string JsonFormattingNone(string json)
    {
        var parsed = JsonConvert.DeserializeObject(json);
        return JsonConvert.SerializeObject(parsed, Formatting.None);
    }

    /// <summary>
    /// The line's quantity has already been edited by the caller, so the old quantity is passed
    /// through as QuantityOrg in update-only mode.
    /// </summary>
    private async Task OnChangeItem(ResOrdersDto item, int quantityOrg)
    {
        await OnChangeQuantity(item, quantityOrg, true);
    }

    private async Task OnAdditionalButtonClick(string button)
    {
        // The label is compared with the localized text, so it matches only in the same culture.
        if (button == Localizer["关闭"])
        {
            isPopUpChangePrice = false;
            StateHasChanged();
        }
        await Task.CompletedTask;

    }


    /// <summary>
    /// In normal mode Quantity is a delta added to the current amount, and 0 clears the line. For
    /// example, 2 plus 1 gives 3, 2 plus -1 gives 1, and 0 gives 0. In update-only mode the caller
    /// has already set item.Quantity; a null quantity becomes 0 and Quantity is taken as the
    /// original amount.
    /// </summary>
    private async Task OnChangeQuantity(ResOrdersDto item, int Quantity = 1, bool updateOnly = false, bool closePop = true)
    {
        if (closePop) isPopUpChangePrice = false;

        int quantityOrg = (int)item.Quantity.GetValueOrDefault();
        if (updateOnly)
        {
            item.Quantity = item.Quantity ?? decimal.Zero;
            quantityOrg = Quantity;

        }
        else
        {
            item.Quantity = Quantity == 0 ? decimal.Zero : item.Quantity.GetValueOrDefault() + Quantity;
        }

        // Quantities are cast to int here, so a fractional amount such as 2.5 is sent as 2.
        var newAddOrderQty = new AddOrderQty() { UserCode = item.UserCode, OrderID = OrderID.GetValueOrDefault(), Quantity = (int)item.Quantity.GetValueOrDefault(), QuantityOrg = quantityOrg, UnitPrice = item.UnitPrice };
        // The local lists are updated and rendered before the save, so the screen changes without
        // waiting for the service.
        var itemOrdersMenu = OrdersMenu.Where(a => a.UserCode == item.UserCode).FirstOrDefault();
        if (itemOrdersMenu != null)
        {
            itemOrdersMenu.Quantity = item.Quantity;
            RefreshQuantity = true;
        }
        var itemOrdersDto = OrdersDto.Where(a => a.UserCode == item.UserCode).FirstOrDefault();
        if (itemOrdersDto != null)
        {
            itemOrdersDto.Quantity = item.Quantity;
            itemOrdersDto.UnitPrice = item.UnitPrice;
            RefreshQuantity = true;
        }


        StateHasChanged();
        // The save runs off the render thread and this method returns before it finishes. The
        // returned subtotal, and any ForceQuantity the service imposes, are applied back through
        // InvokeAsync.
        _ = Task.Run(async () =>
        {
            var res = DataService.UpdateOrder(newAddOrderQty);
            await InvokeAsync(async () => {
            Total = res.Subtotal;
            if (TotalMovil != null) TotalMovil.OnUpdate(Total);
            if (TotalPC != null) TotalPC.OnUpdate(Total);
            if (res.ForceQuantity is not null)
            {
                // A forced quantity from the service overrides what the user entered, in both the
                // line and the menu item.
                item.Quantity = res.ForceQuantity!.Value;
                if (itemOrdersMenu != null)
                    itemOrdersMenu.Quantity = res.ForceQuantity;
                RefreshQuantity = true;
                await InvokeAsync(StateHasChanged);
            }
            });
        }
         );

        await Task.CompletedTask;
    }


    private async Task OnChangeRemark(ResOrdersDto item)
    {
        isPopUpChangePrice = false;
        // Updates the matching line, renders, then saves in the background; no result from the
        // save comes back to the page.
        var itemOrdersDto = OrdersDto.Where(a => a.UserCode == item.UserCode).FirstOrDefault();
        if (itemOrdersDto != null)
        {
            itemOrdersDto.Remark = item.Remark;
        }

        StateHasChanged();
        _ = Task.Run(() =>
        {
            DataService.UpdateRemark(OrderID.GetValueOrDefault(), item);
        }
        );

        await Task.CompletedTask;
    }


    /// <summary>
    /// Starts locked, and the 锁定 layout button toggles it.
    /// </summary>
    private bool IsLock { get; set; } = true;

    private void OnToggleLock()
    {
        IsLock = !IsLock;
    }

    public override Task OnChanged(BreakPoint size)
    {
        // Before any breakpoint is known the old value is null, so the first call always renders.
        // After that the page re-renders only when the layout crosses between PC and non-PC, not
        // on every breakpoint change.
        bool? oldIsPC = WindowSize != BreakPoint.None ? isPC : null;
        WindowSize = size;
        if (isPC != oldIsPC)
        {
            StateHasChanged();
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// PC Layout
    /// </summary>
    private string PcConfig => "{\"root\":{\"type\":\"row\",\"content\":[{\"type\":\"stack\",\"content\":[{\"type\":\"component\",\"content\":[],\"width\":50,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_17550500\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"点　单\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_17550500\",\"showClose\":false,\"class\":null,\"key\":\"Menu\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}}],\"width\":57.09917704453981,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_62157896\",\"isClosable\":true,\"maximised\":false,\"header\":{\"show\":true},\"activeItemIndex\":0},{\"type\":\"stack\",\"content\":[{\"type\":\"component\",\"content\":[],\"width\":40,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_37049498\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"餐　单\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_37049498\",\"showClose\":false,\"class\":null,\"key\":\"Order\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}}],\"width\":24.719004773642002,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_29000489\",\"isClosable\":true,\"maximised\":false,\"header\":{\"show\":true},\"activeItemIndex\":0},{\"type\":\"stack\",\"content\":[{\"type\":\"component\",\"content\":[],\"width\":20,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_25843790\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"操　作\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_25843790\",\"showClose\":false,\"class\":null,\"key\":\"Function\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}}],\"width\":18.181818181818183,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_25152492\",\"isClosable\":true,\"maximised\":false,\"header\":{\"show\":true},\"activeItemIndex\":0}],\"width\":50,\"minWidth\":50,\"height\":50,\"minHeight\":50,\"id\":\"bb_20558852\",\"isClosable\":true},\"openPopouts\":[],\"settings\":{\"constrainDragToContainer\":true,\"reorderEnabled\":true,\"popoutWholeStack\":false,\"blockedPopoutsThrowError\":true,\"closePopoutsOnUnload\":true,\"responsiveMode\":\"none\",\"tabOverlapAllowance\":0,\"reorderOnTabMenuClick\":true,\"tabControlOffset\":10,\"popInOnClose\":false},\"dimensions\":{\"borderWidth\":5,\"borderGrabWidth\":5,\"minItemHeight\":10,\"minItemWidth\":10,\"headerHeight\":25,\"dragProxyWidth\":300,\"dragProxyHeight\":200},\"header\":{\"show\":\"top\",\"popout\":false,\"dock\":\"dock\",\"close\":\"close\",\"maximise\":\"maximise\",\"minimise\":\"minimise\",\"tabDropdown\":\"additional tabs\"},\"resolved\":true}";

    /// <summary>
    /// Phone Layout
    /// </summary>
    private string PhoneConfig => "{\"root\":{\"type\":\"stack\",\"content\":[{\"type\":\"component\",\"content\":[],\"width\":50,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_29827727\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"点　单\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_29827727\",\"showClose\":false,\"class\":null,\"key\":\"Menu\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}},{\"type\":\"component\",\"content\":[],\"width\":50,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_15089961\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"餐　单\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_15089961\",\"showClose\":false,\"class\":null,\"key\":\"Order\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}},{\"type\":\"component\",\"content\":[],\"width\":50,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_27444061\",\"maximised\":false,\"isClosable\":true,\"reorderEnabled\":true,\"title\":\"操　作\",\"componentType\":\"component\",\"componentState\":{\"id\":\"bb_27444061\",\"showClose\":false,\"class\":null,\"key\":\"Function\",\"lock\":true,\"titleWidth\":50,\"titleClass\":null,\"hasTitleTemplate\":false}}],\"width\":50,\"minWidth\":0,\"height\":50,\"minHeight\":0,\"id\":\"bb_50429334\",\"isClosable\":true,\"maximised\":false,\"header\":{\"show\":\"top\"},\"activeItemIndex\":0},\"openPopouts\":[],\"settings\":{\"constrainDragToContainer\":true,\"reorderEnabled\":true,\"popoutWholeStack\":false,\"blockedPopoutsThrowError\":true,\"closePopoutsOnUnload\":true,\"responsiveMode\":\"none\",\"tabOverlapAllowance\":0,\"reorderOnTabMenuClick\":true,\"tabControlOffset\":10,\"popInOnClose\":false},\"dimensions\":{\"borderWidth\":5,\"borderGrabWidth\":5,\"minItemHeight\":10,\"minItemWidth\":10,\"headerHeight\":25,\"dragProxyWidth\":300,\"dragProxyHeight\":200},\"header\":{\"show\":\"top\",\"popout\":false,\"dock\":\"dock\",\"close\":\"close\",\"maximise\":\"maximise\",\"minimise\":\"minimise\",\"tabDropdown\":\"additional tabs\"},\"resolved\":true}";
}
