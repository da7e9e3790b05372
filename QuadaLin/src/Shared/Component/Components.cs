/*
 * Function-key panel for one order: a list view with a card for each BtnFun, plus an optional
 * barcode scanner above it. The button list is built on the first render and a re-render is then
 * requested, so the list is empty on the first pass. Each card click goes through the inherited
 * OnBtnFunClick. Most buttons call the local PrintIt overload with this component's OrderID, and
 * the scan button toggles ShowScanBarcode to add or remove the scanner from the render tree.
 */
using static DORVOLIO.EnumsRes;
using DORVOLIO.Models;
using DORVOLIO.Service;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.ComponentModel.DataAnnotations;
using ZXingBlazor.Components;

namespace AlleRia.Shared.Component
{
    public class Components : AppComponentBase
    {
        /// <summary>
        /// This default applies when the parent passes no OrderID.
        /// </summary>
        [Parameter]
        public int OrderID { get; set; } = 19061160;
        List<BtnFun> FunList { get; set; }
        private bool ShowScanBarcode { get; set; } = false;

        /// <summary>
        /// The list is built after the first render rather than during initialization, so
        /// StateHasChanged is needed to show the cards.
        /// </summary>
        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // Each lambda is an Action, so the async print calls start but are not awaited.
                // Apart from 扫码, 清空 and 销单, every label maps to one of four print types.
                FunList = new List<BtnFun>()
                {
                    new BtnFun("扫码", () =>  {ShowScanBarcode=!ShowScanBarcode;StateHasChanged();}),
                    new BtnFun("显示", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("打印", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("结算", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("外卖", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("钱箱", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("折扣", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("发票", async () => await PrintIt(PrintType.发票)),
                    new BtnFun("整单", async () => await PrintIt(PrintType.发票)),
                    new BtnFun("厨单", async () => await PrintIt(PrintType.厨单)),
                    new BtnFun("吧单", async () => await PrintIt(PrintType.吧单)),
                    new BtnFun("清空", () =>   DataService.EmptyOrderDetails(OrderID)),
                    new BtnFun("销单", () =>   DataService.CancelDesk(OrderID)),
                    new BtnFun("换台", async () => await PrintIt(PrintType.吧单)),
                    new BtnFun("人数", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("分单", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("缩小", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("现金", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("刷卡", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("其他", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("饭票", async () => await PrintIt(PrintType.小票)),
                    new BtnFun("返回", async () => await PrintIt(PrintType.小票)),
                };
                StateHasChanged();
            }
        }
        List<string?> PhotoList { get; set; }

        /// <summary>
        /// Receives the scanner's ScanResult and shows the decoded text as a success toast.
        /// </summary>
        private async Task OnResult(string message)
        {
            await ToastService.Success("扫码结果", message);
        }
        /// <summary>
        /// Shows any error message reported by the scanner as an error toast.
        /// </summary>
        private async Task OnError(string message)
        {
            await ToastService.Error("保存照片出错", message);
        }
        /// <summary>
        /// Overload bound to this component's OrderID; the inherited version takes the order as an
        /// argument.
        /// </summary>
        async Task PrintIt(PrintType printType)
        {
            await DataService.PrintIt(printType, OrderID, "", (string ticket_txt, string PrintTypeStr, string AttMsg) => 打印预览(ticket_txt, PrintTypeStr, AttMsg));
        }
        /// <summary>
        /// Sends a fixed, pre-formatted ticket string with embedded printer control bytes to
        /// DataService.LazyCloudPrint.
        /// </summary>
        async Task PrintDemo()
        {
            var outputData = "\u001B@\u001B!\u0008\u001D!\u0001\u001Ba\u0001RESTAURANTE DEMO\r\n\u001Ba\0\u001B!\u0008\u001D!\0\u001Ba\u0001================================================\r\nNIE:X12345678Y\r\nCALLE EJEMPLO 1 BAJO,CIUDAD EJEMPLO,00000\r\nTel: 900000000\r\nMesa : 4\r\nTel: 4\r\n\r\nFecha: 27/09/2023                               \r\nFactura : 54                                    \r\n\u001B!\0\u001Ba\0\r\nCan Descripcion                     Pre    Suma\r\n------------------------------------------------\r\n1   Tres arroz frito fresco(p) *三鲜  3.50  3.50\r\n3   鸡肉盖饭                          5.00 15.00\r\n2   炒丝瓜                            0.00  0.00\r\n2   炒蒲瓜                            0.00  0.00\r\n2   炒菜籽头                          5.50 11.00\r\n2   炒大白菜                          5.50 11.00\r\n1   清炒香菇菜                        4.50  4.50\r\n1   红烧茄子                          5.50  5.50\r\n------------------------------------------------\r\n\u001B!\0\u001D!\u0001\u001Ba\u0002\r\nTOTAL     50.50\r\n\u001Ba\0\u001Ba\u0001\u001D!\0\r\nTipo    Base    IVA    Total\r\n10%    45.91    4.59    50.50\r\n\r\nGracias por su visita!\r\nHave a good day!\r\nRecargo de terraza ya salon inferio 10%\u001Bd\u0004\u001DVA\u0003";

            await DataService.LazyCloudPrint(outputData);
        }

        /// <summary>
        /// Hand-written render tree whose sequence numbers are fixed per call site, so the renderer
        /// can match frames between renders; the scanner's 0–4 stay apart from the list's numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (ShowScanBarcode)
            {
                builder.OpenComponent<BarcodeReader>(0);
                builder.AddComponentParameter(1, "ScanResult", EventCallback.Factory.Create<string>(this, new Func<string, Task>(OnResult)));
                // Close flips the flag back, and the EventCallback triggers the re-render that
                // removes the scanner.
                builder.AddComponentParameter(2, "Close", EventCallback.Factory.Create(this, new Action(() => ShowScanBarcode = !ShowScanBarcode)));
                builder.AddComponentParameter(3, "OnError", new Func<string, Task>(OnError));
                builder.AddComponentParameter(4, "Decodeonce", false);
                builder.CloseComponent();
            }
            // FunList is null until the first OnAfterRender fills it.
            builder.OpenComponent<ListView<BtnFun>>(5);
            builder.AddComponentParameter(6, "Items", FunList);
            // Clicking a card runs the inherited OnBtnFunClick, which handles confirmation prompts
            // and updates Description.
            builder.AddComponentParameter(7, "OnListViewItemClick", new Func<BtnFun, Task>(OnBtnFunClick));
            // Each BtnFun becomes a Card showing its Name in a funTitle div and its Description,
            // such as a ClickFunc result, in a card-text div.
            builder.AddAttribute(8, "BodyTemplate", (RenderFragment<BtnFun>)(context => cardBuilder =>
            {
                cardBuilder.OpenComponent<Card>(9);
                cardBuilder.AddComponentParameter(10, "IsCenter", true);
                cardBuilder.AddComponentParameter(11, "IsShadow", true);
                cardBuilder.AddComponentParameter(12, "class", "funIcon");
                cardBuilder.AddAttribute(13, "BodyTemplate", (RenderFragment)(bodyBuilder =>
                {
                    bodyBuilder.OpenElement(14, "div");
                    bodyBuilder.AddAttribute(15, "class", "funTitle");
                    bodyBuilder.AddContent(16, context.Name);
                    bodyBuilder.CloseElement();
                    bodyBuilder.OpenElement(18, "div");
                    bodyBuilder.AddAttribute(19, "class", "card-text");
                    bodyBuilder.AddContent(20, context.Description);
                    bodyBuilder.CloseElement();
                }));
                cardBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
