/*
 * Drives the table order page and its dialogs with bUnit: adding dishes from the menu, changing
 * quantities, remarks, discount, persons and payment. OpenTable renders Orders for a table and
 * waits for the menu cards. Lines reads order lines back from the database, so each check waits
 * until the page's change is stored. The helpers click function buttons, and click keypad keys on
 * the newest dialog of a given type.
 */
using AlleRia.Shared.Pages;
using Bunit;
using DORVOLIO.Models.Restaurant;
using Microsoft.AspNetCore.Components;
using IComponent = Microsoft.AspNetCore.Components.IComponent;
using Microsoft.Extensions.DependencyInjection;
using QuadaLin.Component;
using Xunit;

namespace DORVOLIO.Tests.Web;

/// <summary>The order page of a table: the menu, the order lines, the function buttons and payment.</summary>
[Collection("db")]
public class OrderPageTests : PageTestContext
{
    private IRenderedComponent<Orders> OpenTable(string table, int? orderID = null)
    {
        // Menu cards appearing means the page has loaded its menu and the table's order.
        var cut = this.RenderPage<Orders>(p => p.Add(a => a.CustomerID, table).Add(a => a.CustomerName, "Mesa " + table).Add(a => a.OrderID, orderID));
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".listView-order .card")), TimeSpan.FromSeconds(10));
        return cut;
    }

    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    private List<ResOrderDetails> Lines(int orderID) => Service.GetTicketDetails(orderID);

    [Fact]
    public void Dishes_are_added_from_the_menu_and_changed_on_their_line()
    {
        var cut = OpenTable("1");
        // Opening a table without an order ID still leaves the page holding an order ID.
        var orderID = cut.Instance.OrderID!.Value;
        Thread.Sleep(200); // the menu ignores a click within 100 ms of its last refresh
        cut.FindAll(".listView-order .card").First(c => c.TextContent.Contains("Paella")).Click();
        // One click on Paella stores one line of quantity 1; plus then moves it to 2 and minus
        // back to 1, for a total of 12.
        cut.WaitForAssertion(() => Assert.Equal(1m, Assert.Single(Lines(orderID)).Quantity));
        cut.WaitForAssertion(() => Assert.Contains("Paella", cut.FindComponent<OrderDetailsList>().Markup));
        cut.FindComponent<OrderDetailsList>().FindAll("button").First(b => b.TextContent == "+").Click();
        cut.WaitForAssertion(() => Assert.Equal(2m, Lines(orderID).Single().Quantity));
        cut.FindComponent<OrderDetailsList>().FindAll("button").First(b => b.TextContent == "-").Click();
        cut.WaitForAssertion(() => Assert.Equal(1m, Lines(orderID).Single().Quantity));
        Assert.Equal(12m, Service.OrderTotal(orderID));
    }

    [Fact]
    public void A_remark_typed_on_the_pad_is_saved_on_the_selected_line()
    {
        var orderID = TestData.Order(Service, "1", ("1", 1));
        var cut = OpenTable("1", orderID);
        // Switches the page to its extra-large layout before the line is selected and the pad is
        // used.
        cut.InvokeAsync(() => cut.Instance.OnChanged(BootstrapBlazor.Components.BreakPoint.ExtraLarge));
        cut.FindComponent<OrderDetailsList>().FindAll("tbody tr").First(r => r.TextContent.Contains("Paella")).Click();
        var pad = cut.FindComponents<PricePad>()[0];
        pad.Find("textarea").Change("sin gambas");
        pad.FindAll("button").First(b => b.TextContent == "确定").Click();
        cut.WaitForAssertion(() => Assert.Equal("sin gambas", Lines(orderID).Single().Remark), Wait);
        Assert.Contains("sin gambas", cut.FindComponent<OrderDetailsList>().Markup);
    }

    [Fact]
    public void The_pay_dialog_splits_the_payment_computes_the_change_and_closes_the_order()
    {
        var orderID = TestData.Order(Service, "1", ("1", 2));
        var cut = OpenTable("1", orderID);
        // Opens the pay dialog for an order of 2 Paella, 24 in total.
        cut.FindAll(".card-btn-fun-pad").First(c => c.TextContent.Contains("结账")).Click();
        cut.WaitForState(() => Root.FindComponents<PayDialog>().Count == 1, TimeSpan.FromSeconds(5));
        IRenderedComponent<PayDialog> Pay() => Root.FindComponent<PayDialog>();
        void Key(string k) => Pay().FindAll("button").First(b => b.TextContent == k).Click();
        // C clears a field before its digits; the third input gets 10 and the second gets 20.
        Pay().FindAll("input")[2].Focus();
        Key("C"); Key("1"); Key("0");
        Pay().FindAll("input")[1].Focus();
        Key("C"); Key("2"); Key("0");
        var values = Pay().FindAll("input").Select(i => i.GetAttribute("value")).ToList();
        // The fields now read total 24, cash 20, VISA 10, three zeros and change 6, since 20 + 10
        // - 24 = 6.
        Assert.Equal(["24.00", "20.00", "10.00", "0.00", "0.00", "0.00", "6.00"], values.Take(7));
        Key("Enter");
        cut.WaitForAssertion(() => Assert.Equal("已结账", Service.GetTicket(orderID).Status));
        var order = Service.GetTicket(orderID);
        // Enter pays with the typed amounts; the order gets invoice number 1 on the fresh
        // database, and the page then returns to the root.
        Assert.Equal((20m, 10m, 1), (order.Cash!.Value, order.VISA!.Value, order.FacturaID!.Value));
        cut.WaitForAssertion(() => Assert.EndsWith("/", Services.GetRequiredService<NavigationManager>().Uri));
    }

    [Fact]
    public void A_digit_typed_on_a_zero_payment_field_replaces_the_zero()
    {
        // With Visa as the pay mode and no amount entered, pressing 5 must leave the VISA amount
        // at exactly 5.
        var pay = this.RenderPage<PayDialog>(p => p.Add(a => a.Value, new DORVOLIO.Models.CustomerPayChange { SubTotal = 24, PayMode = DORVOLIO.EnumsRes.PayMode.Visa }));
        pay.WaitForAssertion(() => pay.FindAll("button").First(b => b.TextContent == "5").Click());
        Assert.Equal(5m, pay.Instance.Value.VISA);
    }

    [Fact]
    public void The_pad_buttons_without_a_handler_do_nothing()
    {
        // The pad is rendered alone with no handlers bound, so clicking its buttons must not
        // render an error.
        var pad = this.RenderPage<PricePad>(p => p.Add(a => a.SelectItem, new DORVOLIO.Models.Dto.ResOrdersDto { UserCode = "1", Quantity = 1 }).Add(a => a.EnableQuantityToolbar, true));
        pad.FindAll("button").First(b => b.TextContent == "+1").Click();
        pad.FindAll("button").First(b => b.TextContent == "确定").Click();
        Assert.Empty(Root.FindAll(".error-stack"));
    }

    private void Function(IRenderedComponent<Orders> cut, string name) => cut.FindAll(".card-btn-fun-pad").First(c => c.TextContent.Contains(name)).Click();

    /// <summary>
    /// Each key is clicked on the newest dialog of the type, retrying until that dialog shows the
    /// key.
    /// </summary>
    private void Keypad<TDialog>(params string[] keys) where TDialog : IComponent
    {
        foreach (var k in keys)
            Root.WaitForAssertion(() => Root.FindComponents<TDialog>().Last().FindAll("button").First(b => b.TextContent == k).Click(), Wait);
    }

    [Fact]
    public void The_discount_and_persons_dialogs_change_the_order()
    {
        var orderID = TestData.Order(Service, "1", ("1", 2));
        var cut = OpenTable("1", orderID);
        Function(cut, "折扣");
        // A discount of 5 on 24 leaves a subtotal of 19, so the value is an amount, not a
        // percentage.
        Keypad<DiscountDialog>("C", "5", "Enter");
        cut.WaitForAssertion(() => Assert.Equal(5f, Service.GetTicket(orderID).Discount), Wait);
        Assert.Equal(19m, Service.GetTicket(orderID).SubTotal);
        Function(cut, "人数");
        // The persons button opens the same DiscountDialog type, and the 4 entered is stored as
        // the order's Body.
        Keypad<DiscountDialog>("C", "4", "Enter");
        cut.WaitForAssertion(() => Assert.Equal(4, Service.GetTicket(orderID).Body), Wait);
    }
}
