// Stand-in for the TicketBAI API (the Basque tax agencies' e-invoice gateway, a server not to be had here).
// It does the work from its input: /factura/alta stores and numbers the invoice in its series and answers with
// its TicketBAI identifier, QR text, lines and VAT breakdown; /factura/anulacion annuls it; /factura/datos returns it;
// /verificacion_presencial checks the issuer; /comprobar_nif checks a NIF; /informes/iva gives the VAT report CSV.
// Issuers are registered at start as NIF:CODE:NAME; invoices are kept in memory.
// Start: dotnet run --project stubs/TicketBAIServer -- <url> <NIF:CODE:NAME>...
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using DORVOLIO.TicketBAI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TicketBAIServer;

public static class Server
{
    static readonly CultureInfo Es = new("es-ES");

    class Invoice
    {
        public string Nif, Tipo, Serie, Fecha, Hora, Tbai, Qr, Anulacion;
        public int Numero;
        public DateTime Dia;
        public decimal Total;
        public List<FacturasRespone.Iva> Ivas;
    }

    /// <summary>The server on <paramref name="url"/>, for the issuers "NIF:CODE:NAME".</summary>
    public static WebApplication Create(string url, params string[] issuers)
    {
        var titulares = issuers.Select(a => a.Split(':', 3)).ToDictionary(a => a[0], a => (codigo: a[1], nombre: a[2]));
        var invoices = new List<Invoice>();
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();

        // the issuer of a request, when its NIF and code are registered
        (string nif, string nombre)? Titular(JToken body)
        {
            var nif = (string)body["titular"]?["nif"] ?? "";
            return titulares.TryGetValue(nif, out var t) && t.codigo == (string)body["titular"]?["codigo"] ? (nif, t.nombre) : null;
        }
        Invoice Find(JToken body, string nif) => invoices.FirstOrDefault(a => a.Nif == nif
            && a.Serie == (string)body["factura"]?["serie"] && a.Numero == (int?)body["factura"]?["numero"]);
        void Post(string path, Func<JObject, object> handle) => app.MapPost(path, async (HttpRequest request) =>
        {
            var body = JObject.Parse(await new StreamReader(request.Body).ReadToEndAsync());
            lock (invoices) return Results.Text(JsonConvert.SerializeObject(handle(body)), "application/json");
        });

        Post("/factura/alta", body =>
        {
            if (Titular(body) is not var (nif, nombre))
                return new FacturasRespone { ErrorCode = 1, Error = "Titular no autorizado" };
            var tipo = (string)body["factura"]?["tipo"] ?? "Simplificada";
            var lines = body["detalles"]?.Select(d =>
            {
                var cantidad = (decimal?)d["cantidad"] ?? 1;
                var tipoIva = (decimal?)d["desglose_iva"]?.FirstOrDefault()?["tipo_iva"] ?? (decimal?)d["iva"] ?? 0;
                // the line total with VAT is rounded, and its VAT is what lies above the rounded base
                var exacta = d["desglose_iva"]?.Sum(a => (decimal?)a["base"] ?? 0) ?? 0;
                var _base = Math.Round(exacta, 2);
                var cuota = Math.Round(exacta * (1 + tipoIva / 100), 2) - _base;
                return new FacturasRespone.Detalle
                {
                    nombre = (string)d["descripcion"] ?? (string)d["nombre"], cantidad = cantidad, _base = _base, tipo_iva = tipoIva, cuota_iva = cuota,
                    subtotal_sin_iva = _base, subtotal_con_iva = _base + cuota, total = _base + cuota,
                    importe_unitario_sin_iva = cantidad == 0 ? 0 : Math.Round(_base / cantidad, 2),
                    importe_unitario_con_iva = cantidad == 0 ? 0 : Math.Round((_base + cuota) / cantidad, 2),
                };
            }).ToList() ?? new();
            var now = DateTime.Now;
            var serie = tipo.StartsWith("Completa") ? "TF" : "TS";
            var invoice = new Invoice
            {
                Nif = nif, Tipo = tipo, Serie = serie, Dia = now.Date, Fecha = now.ToString("dd-MM-yyyy"), Hora = now.ToString("HH:mm:ss"),
                Numero = invoices.Count(a => a.Nif == nif && a.Serie == serie) + 1,
                Total = lines.Sum(a => a.total),
                Ivas = lines.GroupBy(a => a.tipo_iva).Select(g => new FacturasRespone.Iva
                {
                    tipo_iva = g.Key, _base = g.Sum(a => a._base), cuota_iva = g.Sum(a => a.cuota_iva), total = g.Sum(a => a.total),
                }).ToList(),
            };
            // TBAI-NIF-DDMMYY-13 characters of the invoice's signature-CRC8
            var firma = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes($"{nif}|{serie}|{invoice.Numero}|{invoice.Fecha}|{invoice.Total}")));
            // The 13 characters come from a SHA-256 hash of NIF, series, number, date and total in
            // this stub, unlike the TicketBAI identifier, which takes the first 13 characters of
            // the invoice's signature value.
            var id = $"TBAI-{nif}-{now:ddMMyy}-{firma[..13]}-";
            invoice.Tbai = id + Crc8(id);
            var qr = $"https://tbai.example/qr/?id={invoice.Tbai}&s={serie}&nf={invoice.Numero}&i={invoice.Total.ToString("0.00", CultureInfo.InvariantCulture)}";
            invoice.Qr = $"{qr}&cr={Crc8(qr)}";
            invoices.Add(invoice);
            return new FacturasRespone
            {
                titular = new() { nif = nif, nombre = nombre },
                destinatario = body["destinatario"]?.ToObject<FacturasRespone.Destinatario>(),
                factura = new()
                {
                    entorno = "Prueba", estado = "Recibido", tipo = tipo, serie = serie, numero = invoice.Numero.ToString(), fecha = invoice.Fecha, hora = invoice.Hora,
                    total = invoice.Total, total_final = invoice.Total, descripcion = (string)body["factura"]?["descripcion"], tbai = invoice.Tbai, qr = invoice.Qr,
                },
                detalles = lines,
                ivas = invoice.Ivas,
            };
        });

        Post("/factura/anulacion", body =>
        {
            if (Titular(body) is not var (nif, nombre))
                return new FormatoRetornoRespone { ErrorCodigo = 1, ErrorDescripcion = "Titular no autorizado" };
            var invoice = Find(body, nif);
            if (invoice == null || invoice.Anulacion != null)
                return new FormatoRetornoRespone { ErrorCodigo = 2, ErrorDescripcion = invoice == null ? "Factura no encontrada" : "Factura ya anulada" };
            invoice.Anulacion = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
            return new FormatoRetornoRespone
            {
                titular = new() { nif = nif, nombre = nombre },
                factura = new() { serie = invoice.Serie, numero = invoice.Numero, fecha = invoice.Fecha, hora = invoice.Hora, total = invoice.Total.ToString("0.00", CultureInfo.InvariantCulture), estado = "Anulada" },
            };
        });

        Post("/factura/datos", body =>
        {
            if (Titular(body) is not var (nif, nombre))
                return new FacturaExistRespone { ErrorCodigo = 1, ErrorDescripcion = "Titular no autorizado" };
            if (Find(body, nif) is not { } invoice)
                return new FacturaExistRespone { ErrorCodigo = 2, ErrorDescripcion = "Factura no encontrada" };
            return new FacturaExistRespone
            {
                factura = new()
                {
                    entorno = "Prueba", tipo = invoice.Tipo, estado = invoice.Anulacion == null ? "Recibido" : "Anulada", nif_emisor = nif, nombre_emisor = nombre,
                    serie = invoice.Serie, numero = invoice.Numero, fecha = invoice.Fecha, hora = invoice.Hora, total = invoice.Total.ToString("0.00", CultureInfo.InvariantCulture),
                    total_final = invoice.Total.ToString("0.00", CultureInfo.InvariantCulture), tbai = invoice.Tbai, qr = invoice.Qr, fecha_hora_anulacion = invoice.Anulacion,
                },
                envio = new() { estado_envio = "Correcto", descripcion_envio = "Registrada en el entorno de pruebas" },
            };
        });

        Post("/verificacion_presencial", body =>
        {
            var titular = Titular(body);
            return new VerificationRespone
            {
                titular = new() { nif = (string)body["titular"]?["nif"], nombre = titular?.nombre },
                software = new() { nombre_software = "TicketBAI stand-in", version_software = typeof(Server).Assembly.GetName().Version?.ToString() },
                ErrorCodigo = titular == null ? 1 : 0,
                ErrorDescripcion = titular == null ? "Titular no autorizado" : null,
            };
        });

        Post("/comprobar_nif", body =>
        {
            if (Titular(body) == null)
                return new VerificationNIFRespone { comprobado = new(), ErrorCodigo = 1, ErrorDescripcion = "Titular no autorizado" };
            var comprobar = body["comprobar"]?.ToObject<FacturasAlta.Comprobar>() ?? new();
            return NifValido(comprobar.nif)
                ? new VerificationNIFRespone { comprobado = comprobar }
                : new VerificationNIFRespone { comprobado = comprobar, ErrorCodigo = 2, ErrorDescripcion = $"NIF no válido: {comprobar.nif}" };
        });

        app.MapPost("/informes/iva", async (HttpRequest request) =>
        {
            var body = JObject.Parse(await new StreamReader(request.Body).ReadToEndAsync());
            if (Titular(body) is not var (nif, nombre))
                return Results.BadRequest("Titular no autorizado");
            var desde = DateTime.ParseExact((string)body["facturas"]?["fecha_inicio"] ?? "", "dd-MM-yyyy", CultureInfo.InvariantCulture);
            var hasta = DateTime.ParseExact((string)body["facturas"]?["fecha_fin"] ?? "", "dd-MM-yyyy", CultureInfo.InvariantCulture);
            List<Invoice> list;
            lock (invoices) list = invoices.Where(a => a.Nif == nif && a.Anulacion == null && a.Dia >= desde && a.Dia <= hasta).ToList();
            string N(decimal value) => value.ToString("0.00", Es);
            var ivas = list.SelectMany(a => a.Ivas).GroupBy(a => a.tipo_iva).OrderBy(g => g.Key).ToList();
            var csv = new List<string>
            {
                "Informe;IVA repercutido", $"Nombre;{nombre}", $"NIF;{nif}", $"Desde;{desde:dd-MM-yyyy}", $"Hasta;{hasta:dd-MM-yyyy}",
                $"Nº de facturas;{list.Count}", "Entorno;Prueba", "Base Imponible;Tipo de IVA;Cuota de IVA;Tipo de RE;Cuota de RE;Total",
            };
            csv.AddRange(ivas.Select(g => $"{N(g.Sum(a => a._base))};{N(g.Key)};{N(g.Sum(a => a.cuota_iva))};{N(0)};{N(0)};{N(g.Sum(a => a.total))}"));
            csv.Add($"{N(list.Sum(a => a.Ivas.Sum(b => b._base)))};;{N(list.Sum(a => a.Ivas.Sum(b => b.cuota_iva)))};;{N(0)};{N(list.Sum(a => a.Total))}");
            csv.AddRange([
                $"Facturas simplificadas;{list.Count(a => a.Serie == "TS")}", $"Facturas completas;{list.Count(a => a.Serie == "TF")}",
                $"Primera factura;{list.FirstOrDefault()?.Serie}/{list.FirstOrDefault()?.Numero}", $"Última factura;{list.LastOrDefault()?.Serie}/{list.LastOrDefault()?.Numero}",
                $"Tipos de IVA;{ivas.Count}", $"Importe total;{N(list.Sum(a => a.Total))}", $"Emitido;{DateTime.Now:dd-MM-yyyy HH:mm:ss}", $"Titular;{nombre}", "Fin del informe;",
            ]);
            return Results.Text(string.Join("\r\n", csv) + "\r\n", "text/csv");
        });
        return app;
    }

    /// <summary>CRC-8 (polynomial 0x07) of the text, as three digits.</summary>
    static string Crc8(string text)
    {
        byte crc = 0;
        foreach (var b in Encoding.UTF8.GetBytes(text))
        {
            crc ^= b;
            for (var i = 0; i < 8; i++) crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
        }
        return crc.ToString("D3");
    }

    /// <summary>Spanish NIF: DNI (8 digits and letter), NIE (X/Y/Z, 7 digits and letter) or CIF (letter, 7 digits and control).</summary>
    public static bool NifValido(string nif)
    {
        const string letras = "TRWAGMYFPDXBNJZSQVHLCKE";
        nif = (nif ?? "").ToUpperInvariant().Replace("-", "").Replace(" ", "");
        if (nif.Length != 9) return false;
        var dni = "XYZ".Contains(nif[0]) ? "XYZ".IndexOf(nif[0]) + nif[1..8] : nif[..8];
        if (dni.All(char.IsDigit))
            return nif[8] == letras[int.Parse(dni) % 23];
        if (!"ABCDEFGHJNPQRSUVW".Contains(nif[0]) || !nif[1..8].All(char.IsDigit)) return false;
        var sum = 0;
        for (var i = 1; i < 8; i++)
        {
            var d = nif[i] - '0';
            sum += i % 2 == 0 ? d : d * 2 / 10 + d * 2 % 10;
        }
        var control = (10 - sum % 10) % 10;
        return nif[8] == (char)('0' + control) || nif[8] == "JABCDEFGHI"[control];
    }

    public static void Main(string[] args) => Create(args.Length > 0 ? args[0] : "http://127.0.0.1:9190", args.Skip(1).ToArray()).Run();
}
