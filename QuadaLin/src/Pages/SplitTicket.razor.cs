/*
 * Shows one card per desk with company name, status and subtotal. After the first render, users
 * who are neither legal nor demo users get nothing; for the rest, worker reloads deskRes from
 * DataService every five minutes on a background task and asks for a re-render each time.
 */
using DORVOLIO.Model;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using BootstrapBlazor.Components;
using FreeSql;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.ComponentModel.Design;

namespace AlleRia.Shared.Pages;

[TabItemOption(Text = "分单")]
[Authorize]
[Route("/SplitTicket")]
public class SplitTicket : AppComponentBase
{
    /// <summary>
    /// Written by the background loop and read by BuildRenderTree; null until the first DeskInit
    /// returns.
    /// </summary>
    private DORVOLIO.Restaurant.Rservice.DeskRes deskRes { get; set; }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        if (firstRender)
        {
            if (!IsLegalUser && !IsDemoUser)
            {
                return;
            }

            // worker returns as soon as the task is started, so this re-render can run before any
            // desk data exists.
            worker();
            StateHasChanged();
        }
    }

    public void worker()
    {
        CtsReload = new CancellationTokenSource();
        Task.Run(async () =>
        {
            try
            {
                while (CtsReload?.IsCancellationRequested is false)
                {
                    var options = new DORVOLIO.Restaurant.Rservice.MesasOptions()
                    {
                        WhereSQL = G.selectCusGroup.Replace("where", "")
                        ,
                        OrderbyBusyDesk = true
                    };
                    deskRes = DataService.DeskInit(options);

                    // This code runs on a thread-pool task, so the re-render is sent through
                    // InvokeAsync to the component's dispatcher.
                    await InvokeAsync(StateHasChanged);
                    // With CtsReload null an already-cancelled token is used and the delay throws
                    // at once; a cancel during the wait also throws, and the empty catch ends the
                    // loop.
                    await Task.Delay(TimeSpan.FromMinutes(5), CtsReload?.Token ?? new CancellationToken(true));
                }
            }
            catch
            {
            }
        });
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            builder.OpenComponent<Row>(0);
            builder.AddComponentParameter(1, "ItemsPerRow", ItemsPerRow.Four);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(row =>
            {
                // Before the first load the Row is rendered empty.
                if (deskRes?.DeskList == null)
                {
                    return;
                }

                foreach (var item in deskRes.DeskList)
                {
                    row.OpenComponent<Card>(3);
                    row.AddAttribute(4, "BodyTemplate", (RenderFragment)(body =>
                    {
                        body.OpenElement(5, "h5");
                        body.AddAttribute(6, "class", "card-title");
                        body.AddContent(7, item.CompanyName);
                        body.CloseElement();
                        body.AddMarkupContent(8, "\r\n                    ");
                        body.OpenElement(9, "p");
                        body.AddAttribute(10, "class", "card-text");
                        body.AddContent(11, item.Status);
                        body.CloseElement();
                        body.AddMarkupContent(12, "\r\n                    ");
                        body.OpenElement(13, "a");
                        body.AddAttribute(14, "href", "#");
                        body.AddAttribute(15, "class", "btn btn-primary");
                        // N2 formats two decimals with group separators in the current culture,
                        // e.g. 1234.5 becomes "1,234.50".
                        body.AddContent(16, item.SubTotal.ToString("N2"));
                        body.CloseElement();
                    }));
                    row.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
