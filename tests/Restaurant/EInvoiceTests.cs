/*
 * Checks TicketBAI e-invoicing against a local TicketBAI server that starts on a random loopback
 * port before each test and is disposed after it. InitializeAsync seeds the server with one issuer
 * and writes the matching issuer code, API address and NIF into the restaurant settings, then
 * reloads them. Tests then send, verify and annul invoices, check customer and issuer NIFs, and
 * read VAT reports, both from the server and from the invoices stored in the database. The "db"
 * collection keeps these tests from running alongside the other database tests.
 */
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using DORVOLIO.TicketBAI;
using EscPosPrinter;
using Microsoft.AspNetCore.Builder;
using Xunit;
using static DORVOLIO.EnumsRes;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>TicketBAI e-invoices sent to the API stand-in: send, annul, verify, NIF checks and VAT reports.</summary>
[Collection("db")]
public class EInvoiceTests : IAsyncLifetime
{
    /// <summary>
    /// Issuer NIF used in three places: the server's seed, the HashAlgorithmGroup setting and the
    /// Titular of the direct report calls.
    /// </summary>
    const string Nif = "B12345674";
    readonly Rservice s = TestData.Restaurant();
    WebApplication api = null!;
    string url = null!;

    public async Task InitializeAsync()
    {
        // The port is drawn from 20000 to 32000 so that each test's server gets its own address.
        var port = Random.Shared.Next(20000, 32000);
        url = $"http://127.0.0.1:{port}";
        // The seed string joins NIF, issuer code and issuer name with colons, and the same code
        // and NIF go into the settings below, so requests from the service match the seeded
        // issuer.
        api = TicketBAIServer.Server.Create(url, $"{Nif}:CODE-1:Bar Pepe");
        await api.StartAsync();
        // HashAlgorithmGroup is created with Add, while the other keys are changed with SetConfig.
        s.Add("HashAlgorithmGroup", Nif, "");
        s.SetConfig("Cloud_TicketBAI", "CODE-1");
        s.SetConfig("Cloud_TicketBAI_API", url);
        s.SetConfig("EInvoiceCode", "EINVOICE1");
        // None of the settings written above take effect until the configuration is reloaded.
        Reload();
    }

    public async Task DisposeAsync() => await api.DisposeAsync();

    void Reload()
    {
        // The configuration is reloaded first, then LazyInit runs on the new values; every
        // settings change in these tests ends with this call.
        s.loadCfg(true);
        s.LazyInit();
    }

    /// <summary>A paid order of table 1: 2 Paella (10 %) and 1 Agua (21 %), 26.00.</summary>
    int PaidOrder()
    {
        // Table 1 orders product 1 twice and product 10 once: 2 × 12.00 + 1 × 2.00 = 26.00, paid
        // with 30.
        var id = TestData.Order(s, "1", ("1", 2), ("10", 1));
        s.Pay(id, 30, 0, 0, 0, 0, 0, false);
        return id;
    }

    /// <summary>
    /// Returning false lets PrintIt go on to the printer; in PrintingTests a callback returning
    /// true left no new printer job.
    /// </summary>
    static bool Print(string text, string type, string msg) => false;

    [Fact]
    public async Task Printing_the_receipt_of_a_paid_order_sends_the_invoice_and_prints_its_number_and_QR()
    {
        using var printer = new Printer(Random.Shared.Next(20000, 32000), Path.Combine(Path.GetTempPath(), "dorvolio-tests", Guid.NewGuid().ToString("N")));
        s.SetConfig("Printer", $"127.0.0.1:{printer.Port}");
        Reload();
        var id = PaidOrder();

        // forceEInvoice makes printing the receipt send the paid order to the TicketBAI API first.
        await s.PrintIt(PrintType.打印餐单, id, "", Print, forceEInvoice: true);

        var invoice = Assert.Single(s.查询TicketBAI(id));
        Assert.Equal(("Prueba-TS", "1"), (invoice.serie, invoice.numero));
        var order = s.GetTicket(id);
        Assert.Equal((invoice.UUID, "Prueba-TS/1"), (order.EInvoiceUUID, order.EInvoiceNumber));
        var res = invoice.ResponseTbai;
        Assert.Equal(26.00m, res.factura.total);
        Assert.Equal([2m, 1m], res.detalles.Select(a => a.cantidad));
        // Both bases are taken out of VAT-inclusive amounts: 24.00 / 1.10 = 21.818 gives 21.82
        // with 2.18 VAT, and 2.00 / 1.21 = 1.653 gives 1.65 with 0.35 VAT.
        Assert.Equal([(10m, 21.82m, 2.18m), (21m, 1.65m, 0.35m)], res.ivas.OrderBy(a => a.tipo_iva).Select(a => (a.tipo_iva, a._base, a.cuota_iva)));

        var receipt = Assert.Single(PrintingTests.Jobs(printer, 1));
        Assert.Contains("Numero de factura : Prueba-TS/1", receipt);
        Assert.Contains(invoice.UUID, receipt);
        // GS ( k is the ESC/POS command prefix for QR codes, so the receipt carries a QR code as
        // well as the invoice URL in plain text.
        Assert.Contains("\x1D(k", receipt);
        Assert.Contains(invoice.Url, receipt);
        // The day report's VAT table shows the 10 % row of the Paella line, with 24.00 as its
        // total.
        Assert.Contains("10%   21.82    2.18     24.00", s.LoadReport(new() { OrderDate1 = DateTime.Today }).IvaDetalles);

        // A second forced print reuses the stored invoice instead of sending another one.
        await s.PrintIt(PrintType.打印餐单, id, "", Print, forceEInvoice: true);
        Assert.Single(s.查询TicketBAI(id));
    }

    [Fact]
    public async Task An_order_is_sent_by_id_only_with_the_e_invoice_codes()
    {
        var id = PaidOrder();
        Assert.True(await s.处理电子发票(id));
        Assert.Equal(0, Assert.Single(s.查询TicketBAI(id)).ResponseTbai.ErrorCode);
        // Once the configured NIF differs from the issuer the server knows, sending a new order
        // fails.
        s.SetConfig("HashAlgorithmGroup", "A58818501");
        Reload();
        Assert.False(await s.处理电子发票(TestData.Order(s, "T1", ("1", 1))));

        var other = TestData.Order(s, "2", ("2", 1));
        // An empty Cloud_TicketBAI turns e-invoicing off: sending fails, and even a forced print
        // stores no invoice.
        s.SetConfig("Cloud_TicketBAI", "");
        Reload();
        Assert.False(await s.处理电子发票(other));
        await s.PrintIt(PrintType.打印餐单, other, "", (_, _, _) => true, forceEInvoice: true);
        Assert.Empty(s.查询TicketBAI(other));
    }

    [Fact]
    public async Task An_invoice_is_verified_and_annulled_once()
    {
        var id = PaidOrder();
        await s.处理电子发票(id);

        var found = await s.VerificarFactura(id, Nif);
        // The server answers with series "TS" and number 1, while the stored invoice reads
        // "Prueba-TS".
        Assert.Equal((0, "TS", 1, "Recibido"), (found.ErrorCodigo, found.factura.serie, found.factura.numero, found.factura.estado));

        var annulled = await s.导出Retorno(id, Nif);
        Assert.Equal((0, "Anulada"), (annulled.ErrorCodigo, annulled.factura.estado));
        // Annulling adds a stored row named "Retorno", so Last() picks that row rather than the
        // original invoice.
        Assert.Equal("Retorno", s.查询TicketBAI(id).Last().CustomerName);
    }

    [Fact]
    public async Task Customer_NIF_and_issuer_are_checked()
    {
        s.EditCustomer(new() { CustomerID = "2", CompanyName = "Mesa 2", CusGroup = 1, TaxNumber = "12345678Z" });
        var ok = await s.验证客户TicketBAI(2, Nif);
        Assert.Equal((0, "12345678Z", "Mesa 2"), (ok.ErrorCodigo, ok.comprobado.nif, ok.comprobado.nombre));
        // Checking customer 1 gives error code -666.
        Assert.Equal(-666, (await s.验证客户TicketBAI(1, Nif)).ErrorCodigo);

        var issuer = await s.验证资料TicketBAI(Nif);
        Assert.Equal((0, "Bar Pepe", Nif), (issuer.ErrorCodigo, issuer.titular.nombre, issuer.titular.nif));
    }

    [Fact]
    public async Task VAT_reports_hold_the_figures_of_the_sent_invoices()
    {
        // The stored VAT report takes its name from this setting, while the server's reports keep
        // the seeded issuer name.
        s.Add("CompanyName", "Bar Pepe SL", "店名");
        Reload();
        await s.处理电子发票(PaidOrder());
        // A second order of two Agua, 4.00 at 21 %, is added to the 26.00 order.
        var second = TestData.Order(s, "2", ("10", 2));
        s.Pay(second, 10, 0, 0, 0, 0, 0, false);
        await s.处理电子发票(second);
        var titular = new FacturasAlta.Titular { nif = Nif, codigo = "CODE-1" };

        var (_, day) = await DORVOLIO.TicketBAI.Service.Get_InformesDeIvaDay(DateTime.Today, DateTime.Today, titular);
        // Totals of both invoices: bases 21.82 + 1.65 + 3.31 = 26.78, VAT 2.18 + 0.35 + 0.69 =
        // 3.22, total 30.00.
        Assert.Equal(("Bar Pepe", 2, 26.78m, 3.22m, 30.00m), (day.Nombre, day.N_facturas, day.Base, day.IVA, day.Total));
        // The 21 % base sums 1.65 and 3.31 to 4.96, and a final row with a null rate repeats the
        // overall base.
        Assert.Equal([(10m, 21.82m), (21m, 4.96m), (null, 26.78m)], day.Detalles.Select(a => (a.TipoIVA, a.Base)));
        var days = await DORVOLIO.TicketBAI.Service.Get_InformesDeIvaRes(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), titular);
        // The range yields one dated row for each day that has invoices and a closing "Total" row.
        Assert.Equal([(DateTime.Today.ToString("dd-MM-yyyy"), 30.00m), ("Total", 30.00m)], days.Select(a => (a.Date, a.Total)));

        var (_, stored) = await s.Get_InformesDeIva(DateTime.Today, DateTime.Today.AddDays(1));
        Assert.Equal(("Bar Pepe SL", 26.78m, 3.22m, 30.00m), (stored.Nombre, stored.Base, stored.IVA, stored.Total));
        // The stored report lists only the two rates, with no null-rate total row.
        Assert.Equal([10m, 21m], stored.Detalles.Select(a => a.TipoIVA));
        var contacts = await s.Get_InformesDeIvaBase(DateTime.Today, DateTime.Today.AddDays(1));
        // The phone comes from the customer of table 1 and appears once after Distinct.
        Assert.Equal(["600111222"], contacts.SelectMany(a => a.SujetoILista).SelectMany(a => a.SujetoILista_E_phones).Distinct());
    }

    [Fact]
    public async Task Daily_VAT_reports_include_the_last_day_of_the_range()
    {
        await s.处理电子发票(PaidOrder());
        // With the same date at both ends, the one-day range must still return that day.
        var days = await DORVOLIO.TicketBAI.Service.Get_InformesDeIvaRes(DateTime.Today, DateTime.Today, new FacturasAlta.Titular { nif = Nif, codigo = "CODE-1" });
        Assert.Equal([(DateTime.Today.ToString("dd-MM-yyyy"), 26.00m), ("Total", 26.00m)], days.Select(a => (a.Date, a.Total)));
    }

    [Fact]
    public void The_tax_table_of_two_invoices_sums_the_amounts_keeps_the_surcharge_rate_and_skips_one_without_response()
    {
        // Each response holds one 21 % line with a 5.2 % surcharge, its amounts derived from the
        // base b.
        FacturasRespone Res(decimal b) => new() { ivas = [new() { tipo_iva = 21, _base = b, cuota_iva = b * 0.21m, tipo_re = 5.2m, cuota_re = b * 0.052m, total = b * 1.262m }] };
        s.fsql.Insert(new E_Invoice { OrderID = 1, UUID = "A", CustomerName = "Mesa 1", ResponseTbai = Res(10) }).ExecuteAffrows();
        s.fsql.Insert(new E_Invoice { OrderID = 2, UUID = "B", CustomerName = "Mesa 1", ResponseTbai = Res(20) }).ExecuteAffrows();
        // Invoice C is stored without a response, so the table has nothing to read from it.
        s.fsql.Insert(new E_Invoice { OrderID = 3, UUID = "C", CustomerName = "Mesa 2" }).ExecuteAffrows();
        // Rows A and B merge into one 21 % line: base 30.00, VAT 6.30, surcharge rate 5.20 kept
        // rather than summed, surcharge 1.56, total 30 × 1.262 = 37.86.
        Assert.EndsWith(" 21%   30.00   6.30   5.20   1.56    37.86", s.处理IvaDetalles(["A", "B", "C"]).TrimEnd());
    }
}
