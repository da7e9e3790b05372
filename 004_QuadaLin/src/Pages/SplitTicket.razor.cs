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

                    await InvokeAsync(StateHasChanged);
                    await Task.Delay(TimeSpan.FromMinutes(5), CtsReload?.Token ?? new CancellationToken(true));
                }
            }
            catch
            {
            }
        });
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            __builder.OpenComponent<Row>(0);
            __builder.AddComponentParameter(1, "ItemsPerRow", ItemsPerRow.Four);
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)(__builder2 =>
            {
                if (deskRes?.DeskList == null)
                {
                    return;
                }

                foreach (var item in deskRes.DeskList)
                {
                    __builder2.OpenComponent<Card>(3);
                    __builder2.AddAttribute(4, "BodyTemplate", (RenderFragment)(__builder3 =>
                    {
                        __builder3.OpenElement(5, "h5");
                        __builder3.AddAttribute(6, "class", "card-title");
                        __builder3.AddContent(7, item.CompanyName);
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(8, "\r\n                    ");
                        __builder3.OpenElement(9, "p");
                        __builder3.AddAttribute(10, "class", "card-text");
                        __builder3.AddContent(11, item.Status);
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(12, "\r\n                    ");
                        __builder3.OpenElement(13, "a");
                        __builder3.AddAttribute(14, "href", "#");
                        __builder3.AddAttribute(15, "class", "btn btn-primary");
                        __builder3.AddContent(16, item.SubTotal.ToString("N2"));
                        __builder3.CloseElement();
                    }));
                    __builder2.CloseComponent();
                }
            }));
            __builder.CloseComponent();
        }
    }
}
