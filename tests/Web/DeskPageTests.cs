/*
 * Checks the floor map page: it shows tables one group at a time with their open order totals, the
 * group strip switches between groups, and clicking a table opens its order page.
 */
using AlleRia.Shared.Pages;
using BootstrapBlazor.Components;
using Bunit;
using DORVOLIO.Models.Restaurant;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORVOLIO.Tests.Web;

[Collection("db")]
public class DeskPageTests : PageTestContext
{
    [Fact]
    public void The_floor_map_shows_tables_by_group_and_opens_one()
    {
        // Table 2 gets an open order of one Paella, shown as 12.00 on its card; the terrace table
        // is in the second group and is hidden at first.
        var id = TestData.Order(Service, "2", ("1", 1));
        var cut = this.RenderPage<Desks>();
        cut.WaitForAssertion(() => Assert.Contains("Mesa 2", cut.Markup), TimeSpan.FromSeconds(10));
        Assert.Contains("12.00", cut.Markup);
        Assert.DoesNotContain("Terraza 1", cut.Markup);
        var groups = cut.FindComponent<Segmented<CustomerGroupDto>>();
        groups.InvokeAsync(() => groups.Instance.TriggerClick(1));
        cut.WaitForAssertion(() => Assert.Contains("Terraza 1", cut.Markup));
        Assert.DoesNotContain("Mesa 2", cut.Markup);
        groups.InvokeAsync(() => groups.Instance.TriggerClick(0));
        // The click is retried inside the wait until navigation ends at table 2's order URL with
        // the order ID.
        cut.WaitForAssertion(() =>
        {
            cut.FindAll(".listView-desk .card").First(c => c.TextContent.Contains("Mesa 2")).Click();
            Assert.EndsWith($"/Order/2/Mesa 2/{id}", Services.GetRequiredService<NavigationManager>().Uri);
        });
    }
}
