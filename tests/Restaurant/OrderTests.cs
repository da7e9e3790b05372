/*
 * Checks the life of an order: opening a table, adding and repricing lines, moving or clearing the
 * order, and paying it. Each test starts from fresh restaurant data, opens orders through
 * NewOrUpdate or TestData.Order, and reads the results back with GetTicket, RefreshOrderDetalis or
 * OrderTotal.
 */
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using Xunit;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>Open a table, take the order, pay.</summary>
[Collection("db")]
public class OrderTests
{
    [Fact]
    public void NewOrUpdate_opens_a_free_table_then_loads_its_order()
    {
        var s = TestData.Restaurant();
        var first = s.NewOrUpdate(null, "1", "Mesa 1", null);
        // Order ids are the day as yyMMdd times 100 plus a running number, so the first order of
        // the day ends in 01 and the next one in 02.
        Assert.Equal(Convert.ToInt32(DateTime.Now.ToString("yyMMdd")) * 100 + 1, first.OrderID);
        Assert.Equal("服务中", first.Order.Status);
        Assert.Equal("1", first.Order.CustomerID);
        Assert.Equal(3, first.OrdersMenu.Count);
        var second = s.NewOrUpdate(null, "2", "Mesa 2", null);
        Assert.Equal(first.OrderID + 1, second.OrderID);

        s.UpdateOrder(new() { OrderID = first.OrderID, UserCode = "1", Quantity = 2 });
        var again = s.NewOrUpdate(first.OrderID, "1", "Mesa 1", null);
        Assert.Equal(first.OrderID, again.OrderID);
        // Two Paella at 12 give 24.
        Assert.Equal(24m, again.Total);
        Assert.Equal(2m, Assert.Single(again.OrderDetalis).Quantity);
        Assert.Equal(2m, again.OrdersMenu.Single(a => a.UserCode == "1").Quantity);
    }

    [Fact]
    public void UpdateOrder_reprices_removes_at_zero_and_refuses_unknown_dishes()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "1", ("1", 3), ("10", 2));
        // Repricing the three Paella to 10 gives 3 × 10 + 2 × 2 = 34.
        Assert.Equal(34m, s.UpdateOrder(new() { OrderID = id, UserCode = "1", Quantity = 3, QuantityOrg = 3, UnitPrice = 10 }).Subtotal);
        // Setting Agua to zero removes its line, leaving 30.
        Assert.Equal(30m, s.UpdateOrder(new() { OrderID = id, UserCode = "10", Quantity = 0, QuantityOrg = 2 }).Subtotal);
        var line = Assert.Single(s.RefreshOrderDetalis(id));
        Assert.Equal(("1", 3m, 10m), (line.UserCode, line.Quantity!.Value, line.UnitPrice));
        Assert.Equal(30m, s.OrderTotal(id));
        // An unknown code yields a forced quantity of zero instead of adding a line.
        Assert.Equal(0m, s.UpdateOrder(new() { OrderID = id, UserCode = "999", Quantity = 1 }).ForceQuantity);
    }

    [Fact]
    public void A_terrace_table_orders_at_price_2_and_the_kitchen_dish_is_marked_to_print()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "T1", ("1", 2), ("10", 1));
        // At terrace prices, 2 × 14 + 2.50 = 30.50.
        Assert.Equal(30.5m, s.OrderTotal(id));
        var lines = s.GetTicketDetails(id);
        // The kitchen dish carries a PrintC1 action for its two units, while Agua has an empty
        // action.
        Assert.Equal(EnumsRes.PrintType.PrintC1, lines.Single(a => a.UserCode == "1").Action.ToPrintTypeEnum());
        Assert.Equal(2m, lines.Single(a => a.UserCode == "1").PrnQty);
        Assert.Equal("", lines.Single(a => a.UserCode == "10").Action);
    }

    [Fact]
    public void Order_lines_are_found_by_remark_and_the_order_changes_desk_and_is_cleared()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "1", ("1", 2), ("2", 1));
        s.UpdateRemark(id, new ResOrdersDto { UserCode = "2", Remark = "sin cebolla" });
        var lines = s.RefreshOrderDetalis(id);
        Assert.Equal("sin cebolla", lines.Single(a => a.UserCode == "2").Remark);
        Assert.Equal(1m, s.OrderDetailsCount(id, "2"));
        Assert.Equal("2", Assert.Single(s.OrdersDtoSearch(lines, "cebolla")).UserCode);
        // ChangeDesk returns the name of the new table.
        Assert.Equal("Mesa 2", s.ChangeDesk(id, "2"));
        Assert.Equal("2", s.GetTicket(id).CustomerID);
        Assert.True(s.EmptyOrderDetails(id));
        Assert.Empty(s.RefreshOrderDetalis(id));
        // After cancelling, the order can no longer be found.
        s.CancelDesk(id);
        Assert.Null(s.GetTicket(id));
    }

    [Fact]
    public async Task Pay_closes_the_order_numbers_the_invoice_counts_sales_and_frees_the_table()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "1", ("1", 2), ("10", 3));
        // The receipt is printed twice before payment.
        await s.PrintIt(EnumsRes.PrintType.打印餐单, id, "", (_, _, _) => true);
        await s.PrintIt(EnumsRes.PrintType.打印餐单, id, "", (_, _, _) => true);
        var other = TestData.Order(s, "2", ("2", 1));
        var home = false;
        // 20 cash plus 10 card covers 2 × 12 + 3 × 2 = 30; the callback runs once the order is
        // closed.
        var r = s.Pay(new CustomerPayChange { OrderID = id, SubTotal = 30, Cash = 20, VISA = 10, Change = 0 }, EnumsRes.PayModes.按单结账, null, null, () => home = true);
        Assert.Equal("", r);
        Assert.True(home);
        var order = s.GetTicket(id);
        Assert.Equal(("已结账", 20m, 10m, "Dinero.VISA."), (order.Status, order.Cash!.Value, order.VISA!.Value, order.PayMode));
        // This first payment gets invoice number 1, and the next one gets 2.
        Assert.Equal(1, order.FacturaID);
        Assert.Equal(2d, s.ProductUnitsOnOrder().Single(a => a.UserCode == "1").UnitsOnOrder);
        Assert.Equal(3d, s.ProductUnitsOnOrder().Single(a => a.UserCode == "10").UnitsOnOrder);

        var desks = s.DeskInit(new Rservice.MesasOptions()).DeskList;
        Assert.Null(desks.Single(a => a.CustomerID == "1").Status);
        Assert.Equal("服务中", desks.Single(a => a.CustomerID == "2").Status);

        // 5 in cash against 8 leaves 3 owed, so the order stays open even though Pay returns an
        // empty string.
        Assert.Equal("", s.Pay(new CustomerPayChange { OrderID = other, SubTotal = 8, Cash = 5, Change = -3 }));
        Assert.Equal("服务中", s.GetTicket(other).Status);
        s.Pay(new CustomerPayChange { OrderID = other, SubTotal = 8, Vouchers = 8 });
        Assert.Equal(2, s.GetTicket(other).FacturaID);
    }
}
