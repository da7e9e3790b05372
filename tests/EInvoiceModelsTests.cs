/*
 * Unit tests in xUnit that build e-invoice, report and order models and check them, mostly by
 * serializing them with Newtonsoft JSON and asserting on the keys and values that come out. One
 * Panama test uses DataContractSerializer XML instead, and the report, order and validation tests
 * check derived properties and DataAnnotations validation. Each test builds its own objects. The
 * only shared state any test touches is CultureInfo.CurrentCulture, which one test changes and
 * then restores in a finally block.
 */
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using DORVOLIO.Models.Entity;
using DORVOLIO.TicketBAI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyteNex;
using Xunit;

namespace DORVOLIO.Tests;

/// <summary>E-invoice models of 003 and their JSON columns in 001.</summary>
public class EInvoiceModelsTests
{
    [Fact]
    public void TicketBAI_request_sends_enums_as_their_description_and_response_parses()
    {
        // The enum values set here are checked below only through the text they serialize to.
        var alta = new FacturasAlta
        {
            factura = new FacturasAlta.Factura { FacturaTipo = FacturasAlta.FacturaTipo.简易发票, CodigoRectificativa = FacturasAlta.CodigoRectificativa.R1 },
            detalles = [new FacturasAlta.Detalle { nombre = "Café", precio_unidad = 1.5m, Causa_exenta = FacturasAlta.Causa_exenta.E2 }],
        };
        var json = JObject.Parse(JsonConvert.SerializeObject(alta));
        // The invoice type must appear under the key "tipo", and the next asserts require that the
        // CLR property name FacturaTipo is absent, so renaming the JSON attribute breaks this
        // test.
        Assert.Equal("Simplificada", (string)json["factura"]!["tipo"]!);
        Assert.Equal("R1", (string)json["factura"]!["codigo_rectificativa"]!);
        Assert.Null(json["factura"]!["FacturaTipo"]);
        Assert.Equal("E2", (string)json["detalles"]![0]!["causa_exenta"]!);

        // The response JSON uses the key "base", which must bind to the _base member asserted
        // below.
        var res = JsonConvert.DeserializeObject<FacturasRespone>(
            """{"factura":{"serie":"A","numero":"7","qr":"https://tbai/qr?id=1","total":12.1},"ivas":[{"base":10,"tipo_iva":21,"cuota_iva":2.1,"total":12.1}]}""")!;
        Assert.Equal("7", res.factura.numero);
        Assert.Equal(10m, res.ivas[0]._base);
        Assert.Equal(2.1m, res.ivas[0].cuota_iva);
    }

    [Fact]
    public void Peru_verification_url_names_the_document_type_and_token()
    {
        // The expected URL puts the document number and token in the query string and names the
        // verification type in the path.
        Assert.Equal("https://api.peruapis.com/v1/ruc?document=20100000001&api_token=tk",
            PeruEInvoice.Peru验证客户税号Get("20100000001", PeruModels.PeruVerificationType.ruc, "tk"));
    }

    [Fact]
    public void Panama_document_is_filled_from_the_arguments_and_serializes()
    {
        // Amounts go in as strings. The tax argument decides tasaITBMS: "0.00" gives "00" and
        // "1.40" gives "01", as the two asserts show.
        var cliente = ClienteDemo.crearCliente("01");
        var exento = Producto.crearItem("10.00", "0.00", "2", "20.00", "20.00", "0.00");
        Assert.Equal("00", exento.tasaITBMS);
        Assert.Equal("01", Producto.crearItem("10.00", "0.00", "2", "21.40", "20.00", "1.40").tasaITBMS);
        var totales = Totales.generarTotales("21.40", "20.00", "1.40", 2);

        // The XML check below expects tasaITBMS 01, which is the rate from the last crearItem
        // call, so listaItems must hold that item.
        var doc = new DocumentoElectronico
        {
            datosTransaccion = new datosTransaccion { cliente = cliente },
            listaItems = [Producto.item],
            totalesSubTotales = totales,
        };
        // The using block disposes the XmlWriter before sw is read, which flushes the XML into the
        // StringWriter. Reading sw earlier could give truncated text.
        var sw = new StringWriter();
        using (var xw = XmlWriter.Create(sw))
            new DataContractSerializer(typeof(DocumentoElectronico)).WriteObject(xw, doc);
        var xml = sw.ToString();
        // 21.40 is the first argument passed to generarTotales.
        Assert.Contains("<valorCuotaPagada>21.40</valorCuotaPagada>", xml);
        Assert.Contains("<tasaITBMS>01</tasaITBMS>", xml);
    }

    [Fact]
    public void Ecuador_Guatemala_Portugal_models_round_trip_with_the_api_names()
    {
        // The number 12 comes back as the nine-digit zero-padded Secuencial "000000012".
        var ec = EcuadorEInvoice.TestDates(null!, 12);
        var ecJson = JObject.Parse(JsonConvert.SerializeObject(ec));
        Assert.Equal("000000012", (string)ecJson["Emisor"]!["Secuencial"]!);
        Assert.Equal("01", (string)ecJson["CodigoDoc"]!);
        // Deserializing the same JSON proves the API names bind in both directions.
        var back = JsonConvert.DeserializeObject<EcuadorEInvoice.EcuadorInvoice>(ecJson.ToString())!;
        Assert.Equal("0990000000001", back.Comprador.Identificacion);
        Assert.Equal(10, back.Items[0].Precio_unitario);

        var gt = GuatemalaEInvoice.TestDates(new GuatemalaEInvoice.Encabezadonit { Nombre = "Ana" });
        var gtBack = JsonConvert.DeserializeObject<GuatemalaEInvoice>(JsonConvert.SerializeObject(gt))!;
        Assert.Equal(1m, gtBack.encabezadonit.MontoTicket);
        Assert.Equal("Name test1", gtBack.detallecuerpo[0].Codigo_ProductoNombre);

        // Only two keys are given, so the other members keep their defaults.
        var pt = JsonConvert.DeserializeObject<PortugalModels.PortugalInvoice>("""{"api_key":"k","codigoDoc":"FT"}""")!;
        Assert.Equal("FT", pt.codigoDoc);
    }

    [Fact]
    public void Ecuador_demo_json_keeps_the_document_code_product_type_and_slash_dates()
    {
        var credito = EcuadorEInvoice.Demo5();
        Assert.Equal("04", credito.CodigoDoc);
        Assert.Equal(2, credito.Items[0].Tipoproducto);

        // The test switches to de-DE, whose date separator is a dot. The slash-separated results
        // then prove the date text does not follow the current culture.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var day = new DateTime(2024, 3, 5);
            Assert.Equal("2024/03/05", new EcuadorEInvoice.Emisor { OrderDate = day }.Fecha_emision);
            Assert.Equal("2024/03/05", new EcuadorEInvoice.Documento_ModificadoBase { OrderDate = day }.Fecha_documento_sustento);
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void TicketBAI_return_keeps_fractional_VAT_amounts_under_base()
    {
        // Fractional amounts are used so that any rounding or integer handling under "base" or
        // cuota_iva would show.
        var iva = JObject.Parse(JsonConvert.SerializeObject(new FormatoRetorno.Iva { _base = 10.5m, tipo_iva = 21, cuota_iva = 2.21m }));
        Assert.Equal(10.5m, (decimal)iva["base"]!);
        Assert.Equal(2.21m, JsonConvert.DeserializeObject<FormatoRetorno.Iva>(iva.ToString())!.cuota_iva);
    }
}

/// <summary>Models of 001 and 005 on their own: form validation, report text, JSON of the history and order totals.</summary>
public class ModelsTests
{
    [Fact]
    public void A_DalsaVex_product_with_a_category_name_is_valid()
    {
        var product = new DalsaVex.ProductsDalsaVex { UserCode = "101", ProductName = "Agua", CategoryName = "Bebidas" };
        var errors = new List<System.ComponentModel.DataAnnotations.ValidationResult>();
        // The final argument true validates every property, not only required ones. Any errors are
        // joined into the failure message.
        Assert.True(System.ComponentModel.DataAnnotations.Validator.TryValidateObject(product, new(product), errors, true), string.Join(", ", errors));
    }

    [Fact]
    public void The_report_shows_an_afternoon_required_date_in_24_hours()
    {
        // 15:30 is expected rather than 03:30, so a 12-hour format fails this test.
        Assert.Equal("2024-05-01 15:30", new DORVOLIO.Models.Dto.ResReport { RequiredDate = new DateTime(2024, 5, 1, 15, 30, 0) }.OrderDateStrFull);
    }

    [Fact]
    public void An_archived_order_keeps_its_vouchers_in_JSON()
    {
        var json = JObject.Parse(JsonConvert.SerializeObject(new DORVOLIO.Models.Restaurant.Orders_hitory { Cash = 10m, Vouchers = 5m }));
        Assert.Equal(5m, (decimal?)json["Vouchers"]);
    }

    [Fact]
    public void An_order_with_nothing_received_owes_its_whole_subtotal()
    {
        // Only SubTotal is set, so NeedPay must equal it, 20, when nothing has been received.
        Assert.Equal(20m, new DORVOLIO.Models.Dto.SimpleOrdersTotal2 { SubTotal = 20m }.NeedPay);
    }
}
