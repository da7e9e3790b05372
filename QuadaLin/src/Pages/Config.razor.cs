/*
 * Provides the settings page. On initialization it lists printer ports through Printer_ESC_POS
 * into PrinterPorts and reads two configured printer names. The page always renders a title and a
 * status message. For legal or demo users, after the first render, it adds two lazily loaded tabs.
 * The first holds a ConfigWebApp table filtered by DWhere1, where every modification triggers
 * ReloadCfg. The second holds print-test buttons that pass a printer name from G to 打印测试(string),
 * which reports its result as a toast. A dropdown of detected ports appears only when at least one
 * port was found.
 */
using DorvolioBlazor.Components;
using DORVOLIO;
using static DORVOLIO.EnumsRes;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using AlleRia.Shared.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Linq.Expressions;

namespace AlleRia.Shared.Pages;

/// <summary>
/// 设置 页面
/// </summary>
[TabItemOption(Text = "设置")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/Config")]
public partial class Config : AppComponentBase
{
    /// <summary>
    /// Twelve slots are allocated, and GetSerialPortNames fills index 0 with the default printer
    /// and index 1 with the kitchen printer.
    /// </summary>
    private readonly string[] Printers = new string[12];
    /// <summary>
    /// Rendered inside the pre element. It is empty after a successful port listing and holds the
    /// not-found text after any exception.
    /// </summary>
    private string 消息;

    [DisplayName("打印机列表")]
    private List<SelectedItem> PrinterPorts { get; set; }

    private string DefaultPrinter { get; set; }
    private List<SegmentedOption<ResCategories>> CatelogItems { get; set; } = new List<SegmentedOption<ResCategories>>();

    private Dropdown<string>? PrinterSelect;
    /// <summary>
    /// Written by OnPrinterSelectClick. Picking a port only stores its name here and does not
    /// change the stored config value that the dropdown displays.
    /// </summary>
    private string? selectPrinterName;
    private Expression<Func<ConfigWebApp, bool>>? dwhere1;
    /// <summary>
    /// Adds to dwhere1 a condition that hides rows whose Descr is empty or whose keyname is km800
    /// or ExpiredDate. A new expression is built on every read, which happens on every render of
    /// the settings table.
    /// </summary>
    private Expression<Func<ConfigWebApp, bool>> DWhere1 => dwhere1.And(a => a.Descr != "" && a.keyname != "km800" && a.keyname != "ExpiredDate");
    #region Lifecycle

    protected override void OnInitialized()
    {
        base.OnInitialized();

        // The port scan runs synchronously once per component instance, before the first render,
        // so the print tab can build its dropdown from PrinterPorts.
        GetSerialPortNames();
    }
    private List<ConfigWebApp>? OrdersMenu{ get; set; } 
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // On the first render only, another render is requested before CheckLocalToken is awaited
        // with the page name.
        if (firstRender)
        {
            StateHasChanged();
            await CheckLocalToken(true, "设置");
        }
    }
    #endregion

    /// <summary>
    /// 获得所有记录在 PrinterPorts 对象中
    /// </summary>
    public void GetSerialPortNames()
    {
        // A fresh list is assigned on every call, so calling this again does not duplicate
        // entries.
        PrinterPorts=new List<SelectedItem>();

        try
        {
            // ListAllPorts must run before LocalPorts is read on the next line. Each port name
            // becomes both the value and the text of a SelectedItem. The bare catch handles any
            // exception and keeps whatever items were added before the failure.
            DORVOLIO.Services.Printer_ESC_POS.ListAllPorts();
            DORVOLIO.Services.Printer_ESC_POS.LocalPorts.ForEach(a => PrinterPorts.Add(new SelectedItem(a, a)));
            消息 = "";
        }
        catch
        {
            消息 = "没有找到打印机";
        }
        // These config reads run after the try/catch whatever its outcome, so the printer names
        // load even when no port was found.
        Printers[0] = DataService.GetConfig(ConfigKey.共享1默认打印机);
        Printers[1] = DataService.GetConfig(ConfigKey.共享2厨单打印机);

        DefaultPrinter = Printers[0];
    }

    private Task OnPrinterSelectClick(SelectedItem item)
    {
        selectPrinterName = item.Value;
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Passed to the table as OnAfterModifyAsync, so each saved edit forces a config reload with
    /// loadCfg(true) and then runs LazyInit, in that order.
    /// </summary>
    private Task ReloadCfg()
    {
        DataService.loadCfg(true);
        DataService.LazyInit();
        return Task.CompletedTask;
    }

    private async Task 打印测试()
    {
        await 打印测试(G.CFG_Printer);
    }
    /// <summary>
    /// The second argument comes from the 打印测试含所有分类名 setting. The returned text decides the toast.
    /// For example, "ERR:..." produces an error toast showing the whole string, while any other
    /// result such as "X" produces a success toast reading "打印成功X".
    /// </summary>
    private async Task 打印测试(string printerName)
    {
        string ret = DataService.打印测试(printerName, DataService.GetConfigBool(ConfigKey.打印测试含所有分类名));

        if (ret.StartsWith("ERR:"))
        {
            await ToastService.Error("打印出错", ret);
        }
        else
        {
            await ToastService.Success("打印", "打印成功" + ret);
        }
    }
    /// <summary>
    /// Each test button differs only in which G printer setting it passes to the shared
    /// 打印测试(string).
    /// </summary>
    private async Task 厨单测试()
    {
        await 打印测试(G.CFG_PrinterCook);
    }
    private async Task 厨单II测试()
    {
        await 打印测试(G.CFG_PrinterCookII);
    }
    private async Task 吧单测试()
    {
        await 打印测试(G.CFG_PrinterBar);
    }

    /// <summary>
    /// Both series methods pass the given name unchanged to 打印测试(string).
    /// </summary>
    private async Task A系列测试(string printerName)
    {
        await 打印测试(printerName);

    }
    private async Task B系列测试(string printerName)
    {
        await 打印测试(printerName);

    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, (string)Localizer["设置"])));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenElement(4, "pre");
        builder.AddContent(5, 消息);
        builder.CloseElement();

        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            // isAdmin checks only two roles, while IsReadonly also accepts Office超级用户. A user who
            // has only that role can therefore edit rows but sees no column list, default buttons
            // or delete buttons.
            bool isAdmin = RoleExtensions.IsInRoleAny(User, "Administrators,Superuser");

            builder.OpenComponent<Tab>(6);
            // With lazy loading, each tab's content is built when that tab is first shown rather
            // than on page load.
            builder.AddAttribute(7, "IsLazyLoadTabItem", true);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<TabItem>(9);
                tabs.AddAttribute(10, "Text", (string)Localizer["设置"]);
                tabs.AddAttribute(11, "ChildContent", (RenderFragment)(settings =>
                {
                    settings.OpenComponent<TableDorvolioPro<ConfigWebApp, NullClass, NullClass, NullClass>>(12);
                    settings.AddAttribute(13, "WhereLamda", DWhere1);
                    // Virtual scrolling here relies on the fixed Height of 600 set below, with
                    // pagination turned off.
                    settings.AddAttribute(14, "ScrollMode", ScrollMode.Virtual);
                    settings.AddAttribute(15, "IsMultipleSelect", false);
                    settings.AddAttribute(16, "IsFixedHeader", true);
                    settings.AddAttribute(17, "Height", 600);
                    settings.AddAttribute(18, "ShowScrollModeButtons", false);
                    settings.AddAttribute(19, "IsPagination", false);
                    settings.AddAttribute(20, "PageItems", 20);
                    settings.AddAttribute(21, "ShowColumnList", isAdmin);
                    settings.AddAttribute(22, "ShowDefaultButtons", isAdmin);
                    settings.AddAttribute(23, "ShowDeleteButton", isAdmin);
                    settings.AddAttribute(24, "ShowExtendDeleteButton", isAdmin);
                    settings.AddAttribute(25, "ShowAdvancedSearch", false);
                    settings.AddAttribute(26, "EditDialogItemsPerRow", 1);
                    settings.AddAttribute(27, "IsReadonly", !RoleExtensions.IsInRoleAny(User, "Administrators,Office超级用户,Superuser"));
                    settings.AddAttribute(28, "ConnectionString", ConnectionString);
                    settings.AddAttribute(29, "OnAfterModifyAsync", (Func<Task>)ReloadCfg);
                    settings.AddAttribute(30, "TableColumns", (RenderFragment<ConfigWebApp>)(context => columns =>
                    {
                        columns.OpenComponent<TableColumn<ConfigWebApp, string>>(31);
                        columns.AddAttribute(32, "Field", context.kevalue);
                        columns.AddAttribute(33, "FieldChanged", EventCallback.Factory.Create<string>(this, value => context.kevalue = value));
                        columns.AddAttribute(34, "FieldExpression", (Expression<Func<string>>)(() => context.kevalue));
                        columns.AddAttribute(35, "Template", (RenderFragment<TableColumnContext<ConfigWebApp, string>>)(v => cell =>
                        {
                            ConfigWebApp row = v.Row;
                            // The row is shown as a switch only when KeyType is Bool and bitOnly
                            // is not true. GetValueOrDefault turns a null bitOnly into false, so
                            // such a row still gets a switch. Every other row shows the raw text.
                            if (!row.bitOnly.GetValueOrDefault() && row.KeyType == KeyType.Bool)
                            {
                                cell.OpenComponent<Switch>(36);
                                // A value that ToBool cannot resolve becomes false, so the
                                // disabled switch shows off.
                                cell.AddAttribute(37, "Value", GlobalExtensions.ToBool(v.Value, false).GetValueOrDefault());
                                cell.AddAttribute(38, "IsDisabled", true);
                                cell.CloseComponent();
                            }
                            else
                            {
                                cell.AddContent(39, v.Value);
                            }
                        }));
                        columns.AddAttribute(40, "EditTemplate", (RenderFragment<ConfigWebApp>)(v => edit =>
                        {
                            // ConfigEditTemplate receives the whole row, so it can read KeyType
                            // and other fields, not only kevalue.
                            edit.OpenComponent<ConfigEditTemplate>(41);
                            edit.AddAttribute(42, "Model", v);
                            edit.CloseComponent();
                        }));
                        columns.CloseComponent();
                    }));
                    settings.CloseComponent();
                }));
                tabs.CloseComponent();
                tabs.AddMarkupContent(43, "\r\n        ");

                tabs.OpenComponent<TabItem>(44);
                tabs.AddAttribute(45, "Text", (string)Localizer["打印"]);
                tabs.AddAttribute(46, "ChildContent", (RenderFragment)(print =>
                {
                    print.OpenComponent<BootstrapInputGroup>(47);
                    print.AddAttribute(48, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<Button>(49);
                        group.AddAttribute(50, "Text", (string)Localizer["打印测试"]);
                        // OnClickWithoutRender skips re-rendering the page after a click. The
                        // toast is the only feedback a test gives.
                        group.AddAttribute(51, "OnClickWithoutRender", (Func<Task>)打印测试);
                        group.CloseComponent();
                        group.AddMarkupContent(52, "\r\n                ");
                        group.OpenComponent<Button>(53);
                        group.AddAttribute(54, "Text", (string)Localizer["厨单测试"]);
                        group.AddAttribute(55, "OnClickWithoutRender", (Func<Task>)厨单测试);
                        group.CloseComponent();
                        group.AddMarkupContent(56, "\r\n                ");
                        group.OpenComponent<Button>(57);
                        group.AddAttribute(58, "Text", (string)Localizer["厨单II测试"]);
                        group.AddAttribute(59, "OnClickWithoutRender", (Func<Task>)厨单II测试);
                        group.CloseComponent();
                        group.AddMarkupContent(60, "\r\n                ");
                        group.OpenComponent<Button>(61);
                        group.AddAttribute(62, "Text", (string)Localizer["吧单测试"]);
                        group.AddAttribute(63, "OnClickWithoutRender", (Func<Task>)吧单测试);
                        group.CloseComponent();

                        // The dropdown is omitted when the port scan failed or found nothing. Its
                        // displayed Value is re-read from config on every render.
                        if (PrinterPorts != null && PrinterPorts.Any())
                        {
                            group.OpenComponent<Dropdown<string>>(64);
                            group.AddAttribute(65, "Items", PrinterPorts);
                            group.AddAttribute(66, "Value", DataService.GetConfig(ConfigKey.共享1默认打印机));
                            group.AddAttribute(67, "ShowLabel", true);
                            group.AddAttribute(68, "OnSelectedItemChanged", (Func<SelectedItem, Task>)OnPrinterSelectClick);
                            group.CloseComponent();
                        }
                    }));
                    print.CloseComponent();
                }));
                tabs.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

}
