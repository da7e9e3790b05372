/*
 * Checks what the restaurant service sends to local printers: receipts, kitchen, bar and group
 * tickets, archived reprints, printer test pages, the cash drawer, the print queue, cloud printing
 * and a label. Each test binds Printer listeners on free ports, writes their addresses into the
 * printer settings, reloads the configuration, and then reads the received jobs decoded as GB2312
 * text. Dispose closes the listeners and resets state that outlives the instance: the history flag
 * and the static CloudPrint.
 */
using System.Text;
using DORVOLIO.Restaurant;
using DORVOLIO.Services;
using EscPosPrinter;
using Xunit;
using static DORVOLIO.EnumsRes;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>Receipts, kitchen tickets, reports, tests, cash drawer and cloud print, read from the printer stand-ins.</summary>
[Collection("db")]
public class PrintingTests : IDisposable
{
    static readonly Encoding GB2312 = Encoding.GetEncoding("GB2312");
    /// <summary>
    /// Every printer that gets started is kept here so that Dispose can close it.
    /// </summary>
    readonly List<Printer> printers = new();
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets fresh restaurant data.
    /// </summary>
    readonly Rservice s = TestData.Restaurant();

    /// <summary>A printer stand-in named by the setting <paramref name="key"/> (the code reads the port as a short).</summary>
    Printer Start(string key)
    {
        // Starts at a random port and moves up by one on each SocketException until a listener
        // binds.
        for (var port = Random.Shared.Next(20000, 32000); ; port++)
        {
            try
            {
                var printer = new Printer(port, Path.Combine(Path.GetTempPath(), "dorvolio-tests", Guid.NewGuid().ToString("N")));
                printers.Add(printer);
                // When SetConfig reports 0, the setting is created with Add instead.
                if (s.SetConfig(key, $"127.0.0.1:{port}") == 0) s.Add(key, $"127.0.0.1:{port}", key);
                return printer;
            }
            catch (System.Net.Sockets.SocketException) { }
        }
    }

    void Reload()
    {
        s.loadCfg(true);
        s.LazyInit();
    }

    /// <summary>The jobs the printer got, as text; waits for <paramref name="count"/> of them.</summary>
    internal static List<string> Jobs(Printer printer, int count)
    {
        // Polls for up to 50 × 100 ms = 5 s until the expected number of jobs has arrived.
        for (var i = 0; i < 50 && printer.Jobs().Count < count; i++) Thread.Sleep(100);
        // The extra 200 ms lets late jobs arrive too, so tests can tell when nothing more was
        // printed; with a count of 0, this pause is all the waiting done.
        Thread.Sleep(200);
        // Each job's bytes are decoded as GB2312 to match the printer output.
        return printer.Jobs().Select(GB2312.GetString).ToList();
    }

    static bool Print(string text, string type, string msg) => false;

    public void Dispose()
    {
        printers.ForEach(a => a.Dispose());
        // The history flag and the static CloudPrint live beyond this instance, so they are reset
        // for the next test.
        s.G.isReportHistory = false;
        Rservice.CloudPrint = null;
    }

    [Fact]
    public async Task Receipt_prints_header_lines_discount_total_tax_table_and_cut()
    {
        var printer = Start("Printer");
        s.AddBool("Print_Qr_Head", true, "");
        s.Add("PrnHeader", "BAR PEPE", "");
        s.Add("PrnAdvert", "Gracias por su visita", "");
        s.Add("Total", "TOTAL ", "");
        s.Add("Number", "Ticket: ", "");
        s.Add("Voucher", "Vale: ", "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 2), ("10", 1));
        // A discount of 6 takes the 24 + 2 = 26 order to a total of 20.
        s.ChangeDiscount(id, 6);

        var text = await s.PrintIt(PrintType.打印餐单, id, "", Print, prnTicketFootNvLogo: true);

        var job = Assert.Single(Jobs(printer, 1));
        Assert.Contains("BAR PEPE", job);
        Assert.Matches(@"2\s+Paella\s+12\.00 24\.00", job);
        Assert.Matches(@"1\s+Agua\s+2\.00  2\.00", job);
        Assert.Contains("6.00", job);
        Assert.Contains("TOTAL 20.00", job);
        // The tax row shows the 10 % Paella line as 24.00 with base 21.82.
        Assert.Matches(@"10%\s+21\.82\s+2\.18\s+24\.00", job);
        Assert.Contains("Gracias por su visita", job);
        // FS p is the ESC/POS command that prints a stored NV logo, requested here by
        // prnTicketFootNvLogo.
        Assert.Contains("\x1c\x70\x01\x00", job);
        // The job ends with GS V, the ESC/POS paper-cut command.
        Assert.EndsWith("\x1DVA\x03", job);
        Assert.Contains("TOTAL 20.00", text);
        Assert.Matches(@"Ticket: \d", job);

        string? preview = null;
        // A callback that returns true gets the text and stops the print, so the printer still
        // holds one job.
        var again = await s.PrintIt(PrintType.打印餐单, id, "Cliente: Bar Pepe SL", (t, _, _) => (preview = t) != null);
        Assert.Equal(again, preview);
        Assert.Contains("Paella", preview);
        Assert.Matches(@"Vale: \d", preview);
        Assert.Single(Jobs(printer, 1));
    }

    [Fact]
    public async Task Kitchen_ticket_sends_new_dishes_to_the_kitchen_printer_once_with_its_copies()
    {
        var cashier = Start("Printer");
        var kitchen = Start("PrinterCook");
        var kitchen2 = Start("PrinterCookII");
        s.AddBool("_一个桌台一张厨单PreviewTicketPrintOneTablePerTicket", true, "");
        s.AddBool("_厨单复制打印到厨单打印机II", true, "");
        Reload();
        var id = TestData.Order(s, "2", ("1", 2), ("10", 1));

        // Only the dish marked for the kitchen goes to the kitchen, a copy goes to kitchen II, and
        // the pending actions are cleared afterwards.
        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        var ticket = Assert.Single(Jobs(kitchen, 1));
        Assert.Matches(@"1 x\s+2\s+Paella", ticket);
        Assert.DoesNotContain("Agua", ticket);
        Assert.Contains("Paella", Assert.Single(Jobs(kitchen2, 1)));
        Assert.Empty(s.GetTicketActions(id));

        s.UpdateOrder(new() { OrderID = id, UserCode = "2", Quantity = 1 });
        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        // The second ticket holds only the newly added Tortilla.
        var second = Jobs(kitchen, 2)[1];
        Assert.Contains("Tortilla", second);
        Assert.DoesNotContain("Paella", second);

        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        // With nothing new, a third call prints no kitchen ticket.
        Assert.Equal(2, Jobs(kitchen, 2).Count);
        // The cashier printer got one job that lists all three dishes.
        Assert.Matches(@"2\s+Paella[\s\S]*1\s+Tortilla[\s\S]*1\s+Agua", Assert.Single(Jobs(cashier, 1)));
    }

    [Fact]
    public async Task Kitchen_I_kitchen_II_and_bar_tickets_print_the_dish_names_on_their_printers()
    {
        var cashier = Start("Printer");
        var kitchen = Start("PrinterCook");
        var kitchen2 = Start("PrinterCookII");
        var bar = Start("PrinterBar");
        s.AddBool("_一个桌台一张厨单PreviewTicketPrintOneTablePerTicket", true, "");
        s.AddBool("_酒吧单复制到收银台", true, "");
        Reload();
        // The new categories get ids 3 and 4, which the two products below use to go to kitchen
        // and kitchen II.
        s.AddCategories(new() { CategoryName = "Postres", PrintCookTicket2 = true });
        s.AddCategories(new() { CategoryName = "Sopas", PrintCookTicketII = true });
        s.AddProduct(new() { UserCode = "20", BarCode = "20", ProductName = "Flan", UnitPrice = 4, CategoryID = 3, Tax = 0.1f });
        s.AddProduct(new() { UserCode = "30", BarCode = "30", ProductName = "Sopa", UnitPrice = 6, CategoryID = 4, Tax = 0.1f });
        var id = TestData.Order(s, "1", ("20", 2), ("30", 1), ("10", 3));
        s.UpdateRemark(id, new() { UserCode = "30", Remark = "sin sal" });
        // Forces Agua's action to the numeric value of PrintBar, so it goes to the bar printer.
        s.fsql.Update<DORVOLIO.Models.Restaurant.ResOrderDetails>().Set(a => a.Action, PrintType.PrintBar.ToString("D")).Where(a => a.UserCode == "10").ExecuteAffrows();

        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        Assert.Matches(@"20 x\s+2\s+Flan\r?\n", Assert.Single(Jobs(kitchen, 1)));
        // A remark is printed after the dish name, joined by "#".
        Assert.Matches(@"30 x\s+1\s+Sopa#sin sal\r?\n", Assert.Single(Jobs(kitchen2, 1)));
        Assert.Matches(@"10 x\s+3\s+Agua\r?\n", Assert.Single(Jobs(bar, 1)));
        // The bar copy setting also sends Agua to the cashier printer.
        Assert.Contains("Agua", Assert.Single(Jobs(cashier, 1)));
        Assert.Empty(s.GetTicketActions(id));
    }

    [Fact]
    public async Task Kitchen_tickets_go_per_group_printer_or_per_dish_and_preview_without_the_table_setting()
    {
        var kitchen = Start("PrinterCook");
        var groupA1 = Start("PrinterA1");
        s.AddProduct(new() { UserCode = "20", BarCode = "20", ProductName = "Flan", UnitPrice = 4, CategoryID = 1, Tax = 0.1f });
        // Option2 = 1 ties Flan to group printer A1, shown as "[A1]" in the preview.
        s.fsql.Update<DORVOLIO.Models.Entity.Products>().Set(a => a.Option2, 1).Where(a => a.UserCode == "20").ExecuteAffrows();
        s.AddBool("_一个分组一张厨单分组打印", true, "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 1), ("20", 1));

        string? preview = null;
        // Without the one-table setting, the callback only receives a preview and the kitchen
        // printer gets no job.
        await s.PrintIt(PrintType.整单后厨, id, "", (t, _, _) => { preview ??= t; return false; });
        Assert.Contains("Flan", preview);
        Assert.Contains("[A1]", preview);
        Assert.Empty(kitchen.Jobs());

        s.AddBool("_一个桌台一张厨单PreviewTicketPrintOneTablePerTicket", true, "");
        s.AddBool("_一个菜一张厨单分开打印", true, "");
        Reload();
        s.UpdateOrder(new() { OrderID = id, UserCode = "1", Quantity = 2 });
        s.UpdateOrder(new() { OrderID = id, UserCode = "2", Quantity = 1 });
        s.UpdateOrder(new() { OrderID = id, UserCode = "20", Quantity = 2 });
        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        // With one ticket per dish, Paella and Tortilla print as separate kitchen tickets, while
        // Flan goes to A1.
        var dishes = Jobs(kitchen, 2);
        Assert.Equal(2, dishes.Count);
        Assert.Contains(dishes, a => a.Contains("Paella") && !a.Contains("Tortilla"));
        Assert.Contains(dishes, a => a.Contains("Tortilla") && !a.Contains("Paella"));
        Assert.Contains("Flan", Assert.Single(Jobs(groupA1, 1)));
    }

    [Fact]
    public async Task Kitchen_tickets_per_dish_without_group_printers_go_to_the_kitchen_printer()
    {
        var kitchen = Start("PrinterCook");
        s.AddBool("_一个桌台一张厨单PreviewTicketPrintOneTablePerTicket", true, "");
        s.AddBool("_一个菜一张厨单分开打印", true, "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 1), ("2", 1));
        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        Assert.Equal(2, Jobs(kitchen, 2).Count);
    }

    [Fact]
    public async Task Archived_ticket_and_day_report_print()
    {
        var printer = Start("Printer");
        // With 21 % set, the 20.00 total splits into 20 / 1.21 = 16.53 base and 3.47 VAT.
        s.Add("CalculateIva", "21", "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 1), ("2", 1));
        s.Pay(id, 20, 0, 0, 0, 0, 0, false);
        var factura = s.GetTicket(id).FacturaID!.Value;

        await s.PrintIt(PrintType.PrintdaySale, null, "", Print);
        Assert.Matches($@"{factura}\s+20\.00[\s\S]*Iva\(21%\)\s+3\.47\s+Base\s+16\.53\s+TOTAL\s+20\.00", Assert.Single(Jobs(printer, 1)));

        // Reprints by invoice number read the archive only after the day has been stored and the
        // history flag is set.
        s.存入历史报表();
        s.G.isReportHistory = true;
        await s.PrintIt(PrintType.打印历史账单, factura, "", Print);
        var reprint = Jobs(printer, 2)[1];
        Assert.Contains("Paella", reprint);
        Assert.Contains("Tortilla", reprint);
        Assert.Contains("20.00", reprint);
    }

    [Fact]
    public async Task Archived_invoice_reprint_heads_the_second_invoice_only_with_the_customer_data()
    {
        var printer = Start("Printer");
        s.Add("PrnInvoice", "Factura: ", "");
        s.Add("PrnInvoiceII", "Factura II: ", "");
        s.AddBool("IsInvoiceII", true, "");
        Reload();
        var plain = TestData.Order(s, "1", ("1", 1));
        s.Pay(plain, 12, 0, 0, 0, 0, 0, false);
        var customer = TestData.Order(s, "2", ("2", 1));
        s.Pay(customer, 8, 0, 0, 0, 0, 0, false);
        // Customer data is stored as colon-separated fields; the reprint shows the tax number as
        // "CIF: B12345674".
        s.fsql.Update<DORVOLIO.Models.Restaurant.ResOrders>().Set(a => a.txtInvoice, "Bar Pepe SL:B12345674:Calle Mayor 1:Bilbao:600111222:48001").Where(a => a.OrderID == customer).ExecuteAffrows();
        var labelled = TestData.Order(s, "T1", ("10", 1));
        s.Pay(labelled, 2.5m, 0, 0, 0, 0, 0, false);
        // The label "B" alone gives the second invoice header, with no customer data.
        s.fsql.Update<DORVOLIO.Models.Restaurant.ResOrders>().Set(a => a.InvoiceLabel, "B").Where(a => a.OrderID == labelled).ExecuteAffrows();
        var (fp, fc, fl) = (s.GetTicket(plain).FacturaID, s.GetTicket(customer).FacturaID, s.GetTicket(labelled).FacturaID);
        s.存入历史报表();
        s.G.isReportHistory = true;

        await s.PrintIt(PrintType.打印历史账单, fp, "", Print);
        await s.PrintIt(PrintType.打印历史账单, fc, "", Print);
        await s.PrintIt(PrintType.打印历史账单, fl, "", Print);
        var jobs = Jobs(printer, 3);
        Assert.Contains(jobs, a => a.Contains($"Factura: {fp}"));
        Assert.Contains(jobs, a => a.Contains($"Factura II: {fc}") && a.Contains("CIF: B12345674"));
        Assert.Contains(jobs, a => a.Contains($"Factura II: {fl}"));
    }

    [Fact]
    public async Task Archived_ticket_reprint_prints_the_e_invoice_of_its_own_order()
    {
        var printer = Start("Printer");
        var url = $"http://127.0.0.1:{printer.Port + 1}";
        // The TicketBAI server listens on the port after the printer's.
        await using var api = TicketBAIServer.Server.Create(url, "B12345674:CODE-1:Bar Pepe");
        await api.StartAsync();
        s.Add("HashAlgorithmGroup", "B12345674", "");
        s.SetConfig("Cloud_TicketBAI", "CODE-1");
        s.SetConfig("Cloud_TicketBAI_API", url);
        s.SetConfig("EInvoiceCode", "EINVOICE1");
        s.AddBool("isprnOrderDoneNo", true, "");
        s.Add("PrnOrderDoneNo", "Pedido", "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 1));
        s.Pay(id, 12, 0, 0, 0, 0, 0, false);
        await s.PrintIt(PrintType.打印餐单, id, "", Print, forceEInvoice: true);
        // Waits until the first receipt has arrived, so that the reprint is the second job.
        Jobs(printer, 1);
        s.存入历史报表();
        s.G.isReportHistory = true;

        await s.PrintIt(PrintType.打印历史账单, s.GetTicket(id).FacturaID, "", Print);
        var reprint = Jobs(printer, 2)[1];
        Assert.Contains("Numero de factura : Prueba-TS/1", reprint);
        // The order line shows the last three digits of the order id.
        Assert.Contains($"Pedido : {id.ToString()[^3..]}", reprint);
    }

    [Fact]
    public void Printer_tests_reach_the_receipt_kitchen_and_bar_printers_or_the_queue()
    {
        var all = new[] { "Printer", "PrinterCook", "PrinterCookII", "PrinterBar" }.Select(Start).ToList();
        Reload();
        Assert.Equal("OK", s.打印测试(s.G.CFG_Printer));
        Assert.Equal("OK", s.厨单测试());
        Assert.Equal("OK", s.厨单II测试());
        Assert.Equal("OK", s.吧单测试());
        // A port named "LPT1" gives an "ERR:" result instead of "OK".
        Assert.StartsWith("ERR:", s.打印测试("LPT1"));
        Assert.All(all, a => Assert.Contains("MESON EJEMPLO", Assert.Single(Jobs(a, 1))));

        // Passing true queues the test page as a 账单2 task instead of printing it.
        s.打印测试(s.G.CFG_Printer, true);
        Assert.Equal(打印队列格式.账单2, Assert.Single(s.GetTaskList()).Format);
    }

    [Fact]
    public void Cash_drawer_pulses_when_enabled_or_is_queued()
    {
        var printer = Start("Printer");
        Reload();
        // With the drawer not enabled, no job is sent.
        s.OpenDrawer();
        s.AddBool("_启用钱箱", true, "");
        Reload();
        s.OpenDrawer();
        // ESC p is the ESC/POS drawer-pulse command.
        Assert.Equal("\x1Bp0\x3C\x78", Assert.Single(Jobs(printer, 1)));

        s.AddBool("_打印任务队列模式", true, "");
        Reload();
        // In queue mode the pulse is stored as a task, and the printer still holds one job.
        s.OpenDrawer();
        Assert.Equal(打印队列格式.开钱箱, Assert.Single(s.GetTaskList()).Format);
        Assert.Single(Jobs(printer, 1));
    }

    [Fact]
    public async Task Print_queue_mode_stores_the_job_instead_of_printing()
    {
        var printer = Start("Printer");
        s.AddBool("UsePrnTaskList", true, "");
        Reload();
        var id = TestData.Order(s, "1", ("1", 1));
        // The receipt is only queued, and PrintIt returns "使用打印队列:1".
        Assert.Equal("使用打印队列:1", await s.PrintIt(PrintType.打印餐单, id, "", Print));
        await s.PrintIt(PrintType.整单后厨, id, "", Print);
        Assert.Equal([(id.ToString(), 打印队列格式.账单), (id.ToString(), 打印队列格式.发票)], s.GetTaskList().Select(a => (a.Task, a.Format)));
        // Nothing reaches the printer, and the 200 ms pause is all the waiting done.
        Assert.Empty(Jobs(printer, 0));
    }

    [Fact]
    public async Task Cloud_print_sends_the_print_data_through_the_relay()
    {
        var relay = Start("Printer");
        var port = relay.Port + 1;
        // The printer relays to port + 1, which the cloud-print API setting points at.
        relay.Relay(port);
        s.Add("Demo_Sale", "Tienda-1", "");
        s.Add("CloudPrintName", "Caja", "");
        s.Add("KMSServer_API", $"http://127.0.0.1:{port}/", "");
        Reload();
        await s.LazyCloudPrint("Hola 你好");
        // The text arrives unchanged, Chinese characters included.
        Assert.Equal("Hola 你好", Assert.Single(Jobs(relay, 1)));

        var id = TestData.Order(s, "1", ("1", 1));
        await s.PrintIt(PrintType.打印餐单, id, "", Print);
        // A receipt printed afterwards also goes through the relay as the second job.
        Assert.Contains("Paella", Jobs(relay, 2)[1]);
    }

    [Fact]
    public void Label_printer_gets_the_cpcl_qr_label()
    {
        var printer = Start("Printer");
        // Writes the label printer address into the settings object that PrinterCPCL reads.
        DORVOLIO.Models.Restaurant.GlobalSettings.Create().tscPrinterName = $"127.0.0.1:{printer.Port}";
        PrinterCPCL.Print("Bar Pepe", "Carta", "Gracias", "https://carta.example/1");
        var job = Assert.Single(Jobs(printer, 1));
        Assert.Contains("TEXT 10 2 10 40 Bar Pepe", job);
        Assert.Contains("MA,https://carta.example/1", job);
    }
}
