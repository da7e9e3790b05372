/*
 * Routed report page that, for legal or demo users, starts a background loop after the first
 * render. The loop reloads desk data every five minutes and triggers a re-render. The page shows
 * one card per desk with its company name, status and subtotal, reading the deskRes snapshot that
 * the loop writes, until CtsReload is cancelled.
 */
using DorvolioBlazor.Components;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using static DORVOLIO.Restaurant.Rservice;
using DORVOLIO.Models.Restaurant;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components.Web;

namespace AlleRia.Shared.Pages;

[TabItemOption(Text = "报表")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/Reports")]
public partial class Reports : AppComponentBase
{
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // 因为静态生成时调用API会失败，在 OnInitializedAsync 获取数据改为在此方法内操作
        if (firstRender)
        {
            if (!IsLegalUser && !IsDemoUser)
            {
                return;
            }

            // 此处 await 调用会阻塞静态生成页面，而 Run 方法则会在 Render 过程之后异步执行
            // 通过渲染 Task 内部 await 调用同样不会阻塞 UI
            worker();
            // Forces the render that shows the card row, which stays empty until the loop first
            // fills deskRes.
            StateHasChanged();
        }
    }

    #region properties


    /// <summary>
    /// Latest desk snapshot, written by the background loop and read while rendering; it is null
    /// until the first load succeeds.
    /// </summary>
    private DeskRes deskRes { get; set;}

    public void worker() {
        // A fresh token source for each call; the loop ends once this source is cancelled, or when
        // it is null, because the condition then falls back to false.
        CtsReload = new CancellationTokenSource();

        _ = Task.Run(async () =>  {

            while (!CtsReload?.IsCancellationRequested ?? false)
            {

                try
                {
                    // Filters desks by the G.selectCusGroup text with every lowercase "where"
                    // removed, and orders busy desks first.
                    var options = new MesasOptions()
                    {
                        WhereSQL = G.selectCusGroup.Replace("where", ""),
                        OrderbyBusyDesk = true
                    };
                    deskRes = DataService.DeskInit(options);

                    // The loop runs outside the renderer's context, so the re-render has to go
                    // through InvokeAsync.
                    await InvokeAsync(StateHasChanged);

                    await Task.Delay(TimeSpan.FromMinutes(5), CtsReload?.Token ?? new CancellationToken(true));
                }
                catch
                {
                    // After a failed load the loop waits five minutes and retries. WhenAny keeps a
                    // cancelled wait from throwing out of the catch, so cancellation ends the loop
                    // at the next condition check.
                    await Task.WhenAny(Task.Delay(TimeSpan.FromMinutes(5), CtsReload?.Token ?? new CancellationToken(true)));
                }
            } //while
        }); //task
    }



    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            builder.OpenComponent<Row>(0);
            builder.AddComponentParameter(1, "ItemsPerRow", ItemsPerRow.Four);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(cards =>
            {
                if (deskRes?.DeskList == null)
                {
                    return;
                }

                foreach (var item in deskRes.DeskList)
                {
                    cards.OpenComponent<Card>(3);
                    cards.AddAttribute(4, "BodyTemplate", (RenderFragment)(body =>
                    {
                        body.OpenElement(5, "h5");
                        body.AddAttribute(6, "class", "card-title");
                        body.AddContent(7, item.CompanyName);
                        body.CloseElement();

                        body.OpenElement(8, "p");
                        body.AddAttribute(9, "class", "card-text");
                        body.AddContent(10, item.Status);
                        body.CloseElement();

                        body.OpenElement(11, "a");
                        body.AddAttribute(12, "href", "#");
                        body.AddAttribute(13, "class", "btn btn-primary");
                        // The subtotal is formatted with two decimals and group separators; for
                        // example, 1234.5 becomes 1,234.50 under an English culture.
                        body.AddContent(14, item.SubTotal.ToString("N2"));
                        body.CloseElement();
                    }));
                    cards.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
