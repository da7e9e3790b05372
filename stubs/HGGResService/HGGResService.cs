// Stand-in for the vendor libraries HGGResService / HGGResService.mod (not to be had here):
// the TicketBAI VAT-report types and helpers that Rservice's Get_InformesDeIva* call, compiled into the models.
using DORVOLIO.TicketBAI;
using static DORVOLIO.TicketBAI.Service;

namespace HGGResService.mod
{
    /// <summary>Phones and e-mails of the counterpart of an invoice.</summary>
    public class TicketBai_SubjectAndList
    {
        public List<string> SujetoILista_E_phones { get; set; } = new();
        public List<string> SujetoILista_E_emails { get; set; } = new();
    }

    /// <summary>One VAT line of an invoice.</summary>
    public class TicketBai_IvaDetalle
    {
        public bool Activado { get; set; }
        public string? CausaExencion { get; set; }
        public string? TipoNoExenta { get; set; }
        public string? TipoExenta { get; set; }
        public decimal ValorEcv { get; set; }
        public decimal BaseImponibleACoste { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal CuotaImpuesto { get; set; }
        public decimal TipoDescuento { get; set; }
        public decimal EquivalenciaNoSujeto { get; set; }
        public decimal TipoRecargoEquivalencia { get; set; }
        public decimal CuotaRecargoEquivalencia { get; set; }
        public decimal ValorBonificacionPorRecargoEquivalencia { get; set; }
        public decimal TipoImpositivoBonificacionRE { get; set; }
        public decimal UnidadesDevengo { get; set; }
        public decimal NumeroServiciosEntrega { get; set; }
    }

    public class TicketBai_Pago
    {
        public bool Compensado { get; set; }
        public bool DescontadoEnFactura { get; set; }
    }

    /// <summary>VAT breakdown of one rate, after checking.</summary>
    public class TicketBai_DetalleDesglose
    {
        public TicketBai_Pago Pago { get; set; } = new();
        public decimal TipoImpositivo { get; set; }
        public decimal BaseImponible { get; set; }
        public decimal CuotaImpuesto { get; set; }
        public decimal CuotaRecargoEquivalencia { get; set; }
        public decimal Total { get; set; }
    }

    public class TicketBai_IDFactura
    {
        public string NumSerieFactura { get; set; }
        public string NumFactura { get; set; }
        public decimal ImporteTotalFactura { get; set; }
        public DateTime FechaExpedicionFactura { get; set; }
        public List<TicketBai_SubjectAndList> ContraparteNoExenta { get; set; } = new();
        public List<TicketBai_DetalleDesglose> DetalleDesglose { get; set; } = new();
    }
}

namespace HGGResService
{
    using HGGResService.mod;

    public static class Helpers
    {
        public static string RemoveNonNumeric(string text) => new string((text ?? "").Where(char.IsDigit).ToArray());
    }

    public static class IvaDetallesExtensions
    {
        /// <summary>Groups the VAT lines by rate; lines without a base are left out.</summary>
        public static List<TicketBai_DetalleDesglose> CheckIvaDetalles(this List<TicketBai_IvaDetalle> detalles) => detalles
            .Where(a => a.BaseImponible != 0)
            .GroupBy(a => Math.Round(a.CuotaImpuesto * 100 / a.BaseImponible, 0))
            .OrderBy(g => g.Key)
            .Select(g => new TicketBai_DetalleDesglose
            {
                Pago = new() { Compensado = true, DescontadoEnFactura = true },
                TipoImpositivo = g.Key,
                BaseImponible = g.Sum(a => a.BaseImponible),
                CuotaImpuesto = g.Sum(a => a.CuotaImpuesto),
                CuotaRecargoEquivalencia = g.Sum(a => a.CuotaRecargoEquivalencia),
                Total = g.Sum(a => a.BaseImponible + a.CuotaImpuesto + a.CuotaRecargoEquivalencia),
            }).ToList();
    }

    /// <summary>State of the TicketBAI invoice series of this shop.</summary>
    public class TicketBaiModelView
    {
        public static TicketBaiModelView Instance { get; } = new();
        public string Ticketbaicontador { get; set; } = "1";
        public (string, int) seriedeFacturas { get; set; } = ("T", 1);

        /// <summary>The VAT report of the invoices in the base: issuer, number of invoices, totals and one line per rate.</summary>
        public TicketBai_InformesDeIva AllTickets_create_InformesDeIva(TicketBai_InformesDeIvaBase informe)
        {
            var desglose = informe.IDFactura?.SelectMany(a => a.DetalleDesglose).Where(a => a.Total != 0).ToList() ?? new();
            var report = new TicketBai_InformesDeIva
            {
                Nombre = informe.RazonSocialEmisor,
                Date = informe.IDFactura?.FirstOrDefault()?.FechaExpedicionFactura.ToString("dd-MM-yyyy"),
                N_facturas = informe.N_facturas,
                Base = desglose.Sum(a => a.BaseImponible),
                IVA = desglose.Sum(a => a.CuotaImpuesto),
                RE = desglose.Sum(a => a.CuotaRecargoEquivalencia),
                Total = informe.IDFactura?.Sum(a => a.ImporteTotalFactura) ?? 0,
            };
            report.Detalles = desglose.Select(a => new TicketBai_InformesDeIva.Detalle
            {
                Base = a.BaseImponible, TipoIVA = a.TipoImpositivo, IVA = a.CuotaImpuesto, RE = a.CuotaRecargoEquivalencia, Total = a.Total,
            }).ToList();
            return report;
        }
    }
}
