/*
 * Role-restricted dashboard page with two cards, one for today's sales totals and one for this
 * month's, and a table of the top ten products. Data is loaded only after the first render, and
 * only for legal or demo users. Until both reports are set, the page renders just its title. Rows
 * and card bodies are written as raw markup, so every text value is HTML-encoded before it goes
 * in.
 */
using AlleRia.Shared.Component;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace AlleRia.Shared.Pages;

/// <summary>
/// 图表: 今日与本月销售, 畅销菜品
/// </summary>
[Route("/dashboard"), Authorize(Roles = "Administrators,Office超级用户,Superuser")]
public class Dashboard : AppComponentBase
{
    private ResReportFull? Day { get; set; }
    private ResReportFull? Month { get; set; }
    private List<ResProducts> Top { get; set; } = [];

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // Loading here means the first render shows only the title. StateHasChanged is needed
        // because Blazor does not re-render after OnAfterRenderAsync by itself.
        if (firstRender && (IsLegalUser || IsDemoUser))
        {
            Day = DataService.LoadReport(new Rservice.ReportOptions { OrderDate1 = DateTime.Today });
            Month = DataService.LoadReport(new Rservice.ReportOptions { OrderDate1 = DateTime.Today, IsReportMounth = true });
            // Keeps the first ten products in the order the service returns them.
            Top = DataService.ProductUnitsOnOrder().Take(10).ToList();
            StateHasChanged();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Localizer["图表"].Value)));
        builder.CloseComponent();
        // Both reports are assigned in the same step, so this check also waits for Top. An
        // unauthorised user only ever sees the title.
        if (Day == null || Month == null) return;

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3 dashboard");
        Summary(builder, 5, Localizer["今日"], Day);
        Summary(builder, 6, Localizer["本月"], Month);
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "col-12");
        builder.OpenElement(9, "h5");
        builder.AddContent(10, Localizer["畅销菜品"].Value);
        builder.CloseElement();
        builder.OpenElement(11, "table");
        builder.AddAttribute(12, "class", "table table-sm top-products");
        foreach (var product in Top)
        {
            builder.OpenElement(13, "tr");
            // AddMarkupContent inserts raw HTML, which is why each text field goes through Encode.
            // N0 shows 1234 units as "1,234" in an English culture.
            builder.AddMarkupContent(14, $"<td>{Encode(product.UserCode)}</td><td>{Encode(product.ProductName)}</td><td>{Encode(product.resCategories?.CategoryName)}</td><td class=\"text-end\">{product.UnitsOnOrder:N0}</td>");
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private static string Encode(string? text) => System.Net.WebUtility.HtmlEncode(text);

    /// <summary>
    /// Reads only the first ResReportTotal entry, so a report with an empty total list throws here.
    /// The ticket count is the number of ResReport rows.
    /// </summary>
    private static void Summary(RenderTreeBuilder builder, int sequence, string title, ResReportFull report)
    {
        var total = report.ResReportTotal[0];
        // Opening a region gives the card its own sequence numbers from 0. This lets Summary be
        // called twice with different sequence values without clashing with the caller's numbers.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-12 col-md-6");
        builder.OpenComponent<Card>(2);
        builder.AddAttribute(3, "HeaderText", title);
        builder.AddAttribute(4, "BodyTemplate", (RenderFragment)(body => body.AddMarkupContent(0,
            $"<div class=\"sales-total\">{total.SubTotal:N2}</div><div>Tickets: {report.ResReport.Count}</div>" +
            $"<div>Cash {total.Cash:N2} · VISA {total.VISA:N2} · Otros {total.PayOthers:N2} · Cupon {total.Vouchers:N2}</div>")));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }
}
