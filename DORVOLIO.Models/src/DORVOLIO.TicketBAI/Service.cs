/*
 * Requests a VAT report for a holder and a date range from the TicketBAI API as a JSON POST, reads
 * the semicolon-separated CSV reply with MiniExcel, and maps fixed rows of it into report objects
 * whose attributes shape spreadsheet columns. Get_InformesDeIvaDay builds one detailed report with
 * a per-row breakdown. Get_InformesDeIvaRes calls Get_InformesDeIvaOne once per day over a range,
 * sharing a single HttpClient, and appends a summed row. Both request paths read the base address
 * from the static TicketBAI_API property and treat replies with fewer than 19 rows as invalid,
 * returning the raw text prefixed with an error message.
 */
using MiniExcelLibs.Attributes;
using MiniExcelLibs;
using MiniExcelLibs.Csv;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using static DORVOLIO.TicketBAI.Service;
namespace DORVOLIO.TicketBAI
{
    public class Service
    {
        /// <summary>TicketBAI API (setting Cloud_TicketBAI_API)</summary>
        public static string TicketBAI_API { get; set; } = "https://api.vatreports.example:5244";

        /// <summary>
        /// Newtonsoft.Json serializes this with property names as written, giving a body with
        /// titular and facturas objects; the callers fill the dates as dd-MM-yyyy strings.
        /// </summary>
        public class TicketBai_InformesDeIvaRequst
        {
            public FacturasAlta.Titular titular { get; set; }
            public Facturas facturas { get; set; }
            public class Facturas
            {
                public string fecha_inicio { get; set; }
                public string fecha_fin { get; set; }

            }
        }

        /// <summary>
        /// Detailed report built by Get_InformesDeIvaDay; DisplayName and ExcelColumnWidth set the
        /// header text and column width when these objects are written as a sheet.
        /// </summary>
        public class TicketBai_InformesDeIva : TicketBai_InformesDeIvaBase
        {
            [ExcelColumnWidth(30)]
            public string Nombre { get; set; }
            [DisplayName("Cuota de RE")]
            [ExcelColumnWidth(20)]
            public decimal? RE { get; set; }
            [ExcelColumnWidth(40)]
            public string NOTAS { get; set; }
            /// <summary>
            /// Starts empty so Get_InformesDeIvaDay can add rows directly; once filled, it ends
            /// with one extra row repeating the report totals.
            /// </summary>
            public List<Detalle> Detalles { get; set; } = new List<Detalle>();

            public class Detalle
            {
                [DisplayName("Base Imponible")]
                [ExcelColumnWidth(20)]
                public decimal? Base { get; set; }
                [DisplayName("Tipo de IVA")]
                [ExcelColumnWidth(20)]
                public decimal? TipoIVA { get; set; }
                [DisplayName("Cuota de IVA")]
                [ExcelColumnWidth(20)]
                public decimal? IVA { get; set; }
                [DisplayName("Tipo de RE")]
                [ExcelColumnWidth(20)]
                public decimal? TipoRE { get; set; }
                [DisplayName("Cuota de RE")]
                [ExcelColumnWidth(20)]
                public decimal? RE { get; set; }
                [ExcelColumnWidth(20)]
                public decimal? Total { get; set; }
            }
        }
        /// <summary>
        /// One per-day line in the output of Get_InformesDeIvaRes, also used for its final Total
        /// line, where Date holds the text Total instead of a date.
        /// </summary>
        public class TicketBai_InformesDeIvaBase
        {
            public List<HGGResService.mod.TicketBai_SubjectAndList> SujetoILista { get; set; }
            public string RazonSocialEmisor { get; set; }
            public bool TipoFacturaSimplificadaEmitida { get; set; }
            public bool EjerciciosAnteriores { get; set; }
            public bool RenunciaExencion { get; set; }
            public bool PagosFraccionados { get; set; }
            public List<HGGResService.mod.TicketBai_IDFactura> IDFactura { get; set; }
            [DisplayName("Fecha")]
            [ExcelColumnWidth(20)]
            public string Date { get; set; }
            [DisplayName("Nº de facturas")]
            [ExcelColumnWidth(20)]
            public int N_facturas { get; set; }
            [DisplayName("Base Imponible")]
            [ExcelColumnWidth(20)]
            public decimal? Base { get; set; }
            [DisplayName("Cuota de IVA")]
            [ExcelColumnWidth(20)]
            public decimal? IVA { get; set; }
            [ExcelColumnWidth(20)]
            public decimal? Total { get; set; }
        }

        /// <summary>
        /// Returns the raw reply, or an error text, with the parsed report; on a short reply the
        /// report is a fresh empty instance, not null as in Get_InformesDeIvaOne. HTTP error
        /// statuses throw from EnsureSuccessStatusCode.
        /// </summary>
        public static async Task<(string, TicketBai_InformesDeIva)> Get_InformesDeIvaDay(DateTime datestart, DateTime dateend, FacturasAlta.Titular titular)
        {
            var report = new TicketBai_InformesDeIva();
            using var httpClient = new HttpClient();
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{TicketBAI_API}/informes/iva");
            var content = new StringContent(JsonConvert.SerializeObject(new TicketBai_InformesDeIvaRequst() { titular = titular, facturas = new TicketBai_InformesDeIvaRequst.Facturas() { fecha_inicio = datestart.ToString("dd-MM-yyyy"), fecha_fin = dateend.ToString("dd-MM-yyyy") } }), null, "application/json");
            request.Content = content;
            using var httpResponse = await httpClient.SendAsync(request);
            httpResponse.EnsureSuccessStatusCode();
            var responseText = await httpResponse.Content.ReadAsStringAsync();
            // The reply text is turned back into UTF-8 bytes so MiniExcel can read it as a stream.
            MemoryStream memory = new MemoryStream(Encoding.UTF8.GetBytes(responseText));
            var csvConfiguration = new CsvConfiguration() { Seperator = ';', Culture = new CultureInfo("es-ES") };
            // With the header row off, each row is a dynamic object keyed by column letter, so
            // Lines[i].A is column A of row i, counting from zero at the first line.
            var Lines = memory.Query(false, null, ExcelType.CSV, "A1", csvConfiguration).ToList();
            var lineCount = Lines.Count();
            // Rows below are addressed by fixed offsets, so anything shorter is returned as
            // invalid with the raw text appended.
            if (lineCount < 19)
            {
                return ("Informe de IVA no válido \r\n\r\n" + responseText, report);
            }

            // es-ES reads a comma as the decimal mark and here a dot as the group mark, so
            // 1.234,56 parses as 1234.56; any cell that fails to parse throws FormatException.
            CultureInfo EuroCultureInfo = CultureInfo.CreateSpecificCulture("es-ES");
            EuroCultureInfo.NumberFormat.NumberGroupSeparator = ".";
            // Totals come from the row ten places before the end: with 20 rows that is index 10.
            // The invoice count is parsed as a decimal and then cast, dropping any fraction.
            report = new TicketBai_InformesDeIva()
            {
                Nombre = Lines[1].B,
                N_facturas = (int)decimal.Parse(Lines[5].B, EuroCultureInfo),
                Base = decimal.Parse(Lines[lineCount - 10].A, EuroCultureInfo),
                IVA = decimal.Parse(Lines[lineCount - 10].C, EuroCultureInfo),
                RE = decimal.Parse(Lines[lineCount - 10].E, EuroCultureInfo),
                Total = decimal.Parse(Lines[lineCount - 10].F, EuroCultureInfo),
            };
            // Detail rows run from index 8 up to, but not including, the totals row; with 20 rows
            // that is indices 8 and 9, and with exactly 19 rows it is index 8 alone.
            for (int x = 8; x < lineCount - 10; x++)
            {
                report.Detalles.Add(new TicketBai_InformesDeIva.Detalle()
                {
                    Base = decimal.Parse(Lines[x].A, EuroCultureInfo),
                    TipoIVA = decimal.Parse(Lines[x].B, EuroCultureInfo),
                    IVA = decimal.Parse(Lines[x].C, EuroCultureInfo),
                    TipoRE = decimal.Parse(Lines[x].D, EuroCultureInfo),
                    RE = decimal.Parse(Lines[x].E, EuroCultureInfo),
                    Total = decimal.Parse(Lines[x].F, EuroCultureInfo),
                });
            }
            // Appends the totals as a last detail row, leaving both rate columns null.
            report.Detalles.Add(new TicketBai_InformesDeIva.Detalle() { Base = report.Base, IVA = report.IVA, RE = report.RE, Total = report.Total });
            return (responseText, report);
        }

        /// <summary>
        /// The day count is the truncated difference, so 1st 00:00 to 3rd 00:00 gives 2 and the
        /// loop makes three single-day calls, for the 1st, 2nd and 3rd; an end before the start
        /// makes no calls. Invalid days are skipped and their error text is discarded.
        /// </summary>
        public static async Task<List<TicketBai_InformesDeIvaBase>> Get_InformesDeIvaRes(DateTime datestart, DateTime dateend, FacturasAlta.Titular titular)
        {
            var days = (int)(dateend - datestart).TotalDays;
            var reports = new List<TicketBai_InformesDeIvaBase>();
            using var httpClient = new HttpClient();
            for (int x = 0; x <= days; x++)
            {
                var result = await Get_InformesDeIvaOne(httpClient, datestart.AddDays(x), datestart.AddDays(x), titular);
                if (result.Item2 != null)
                {
                    reports.Add(result.Item2);
                }
            }
            // Sum over nullable decimals ignores nulls and yields 0 for an empty list, so the
            // Total line is added even when no day returned data.
            reports.Add(new TicketBai_InformesDeIvaBase() { Date = "Total", N_facturas = reports.Sum(a => a.N_facturas), Base = reports.Sum(a => a.Base), IVA = reports.Sum(a => a.IVA), Total = reports.Sum(a => a.Total) });
            return reports;
        }

        /// <summary>
        /// Same request and parsing as Get_InformesDeIvaDay but keeps only the count and totals;
        /// the caller owns the HttpClient, and report stays null on a short reply.
        /// </summary>
        public static async Task<(string, TicketBai_InformesDeIvaBase)> Get_InformesDeIvaOne(HttpClient httpClient,DateTime datestart, DateTime dateend, FacturasAlta.Titular titular)
        {
            TicketBai_InformesDeIvaBase report = null;


            using var request = new HttpRequestMessage(HttpMethod.Post, $"{TicketBAI_API}/informes/iva");
            var content = new StringContent(JsonConvert.SerializeObject(new TicketBai_InformesDeIvaRequst() { titular = titular, facturas = new TicketBai_InformesDeIvaRequst.Facturas() { fecha_inicio = datestart.ToString("dd-MM-yyyy"), fecha_fin = dateend.ToString("dd-MM-yyyy") } }), null, "application/json");
            request.Content = content;
            using var httpResponse = await httpClient.SendAsync(request);
            httpResponse.EnsureSuccessStatusCode();
            var responseText = await httpResponse.Content.ReadAsStringAsync();
            MemoryStream memory = new MemoryStream(Encoding.UTF8.GetBytes(responseText));
            var csvConfiguration = new CsvConfiguration() { Seperator = ';', Culture = new CultureInfo("es-ES") };
            var Lines = memory.Query(false, null, ExcelType.CSV, "A1", csvConfiguration).ToList();
            if (Lines.Count() < 19)
            {
                return ("Informe de IVA no válido \r\n\r\n" + responseText, report);
            }

            CultureInfo EuroCultureInfo = CultureInfo.CreateSpecificCulture("es-ES");
            EuroCultureInfo.NumberFormat.NumberGroupSeparator = ".";
            report = new TicketBai_InformesDeIvaBase()
            {
                Date = datestart.ToString("dd-MM-yyyy"),
                N_facturas = (int)decimal.Parse(Lines[5].B, EuroCultureInfo),
                Base = decimal.Parse(Lines[Lines.Count - 10].A, EuroCultureInfo),
                IVA = decimal.Parse(Lines[Lines.Count - 10].C, EuroCultureInfo),
                Total = decimal.Parse(Lines[Lines.Count - 10].F, EuroCultureInfo),
            };
            return (responseText, report);
        }
    }
}
