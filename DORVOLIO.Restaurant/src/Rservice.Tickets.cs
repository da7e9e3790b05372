/*
 * Restaurant service methods that run on the shared FreeSql instance `fsql`. They build the desk
 * board by loading open orders and customers separately and merging them in memory. They also
 * handle customer create, edit and delete, read tickets and their lines for receipts and kitchen
 * printing, adjust product counters and format a per-tax-rate summary. Kitchen printing depends on
 * call order: GetTicketCookDetails reads lines by their Action and PrnQty, and 打印后取消对应标记 then
 * clears those columns. Archived tickets are read from the separate Orders_hitory tables.
 */
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using FreeSql;
using Newtonsoft.Json;
using System.Data;
using System.Drawing;
using System.Net.Http;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        public DeskRes DeskInit(MesasOptions options)
        {
            // Whatever IsSelectCusGroup2 is, both branches apply the same filter, so only orders
            // whose status is neither 注销 nor 已结账 are loaded. They are projected to the fields
            // copied onto desks below.
            var rowOrders = fsql.Select<ResOrders>()
                 .WhereIf(options.IsSelectCusGroup2 == false, a => a.Status != ("注销") && a.Status != ("已结账"))
                  .WhereIf(options.IsSelectCusGroup2 == true, a => a.Status != ("注销") && a.Status != ("已结账"))
                .ToList(a => new
                {
                    a.CustomerID,
                    a.Status,
                    a.OrderID,
                    a.RequiredDate,
                    a.ShipType,
                    a.SubTotal,
                    a.ShipCustomerID
                });
            // Desks are customer rows. WhereSQL is applied as a raw SQL condition. Sorting by ID
            // length before ID puts "2" ahead of "10" within each group.
            var rowData = fsql.Select<ResCustomersDto>()
               .Include(a => a.groupName)
               .WhereIf(!string.IsNullOrWhiteSpace(options.WhereSQL), options.WhereSQL)
               .WhereIf(!string.IsNullOrWhiteSpace(options.Search), a => a.CompanyName.Contains(options.Search) || a.Phone.Contains(options.Search))
               .WhereIf(options.CusGroupID != null, a => a.CusGroup == options.CusGroupID)
               .OrderBy(a => a.CusGroup)
               .OrderBy(a => a.CustomerID.Length)
               .OrderBy(a => a.CustomerID)
               .ToList();
            // Each open order is copied onto the first desk with the same CustomerID. If two
            // orders share a customer, the later one in the list overwrites the earlier. Orders
            // for customers filtered out above are ignored.
            foreach (var order in rowOrders.Where(a => a.CustomerID != null).ToList())
            {
                var desk = rowData.FirstOrDefault(a => a.CustomerID == order.CustomerID);
                if (desk != null)
                {
                    desk.Status = order.Status;
                    desk.OrderID = order.OrderID;
                    desk.RequiredDate = order.RequiredDate;
                    desk.ShipType = order.ShipType;
                    desk.SubTotal = order.SubTotal ?? 0;
                    desk.ShipCustomerID = order.ShipCustomerID;//允许挂2级账户
                    // Built from the desk's own customer fields, not from the order.
                    desk.ShipCustomerInfo = $"{desk.CompanyName}{Environment.NewLine}{desk.Phone}{Environment.NewLine}{desk.Address}, {desk.City}";
                    if (!string.IsNullOrWhiteSpace(order.ShipCustomerID))
                    {
                        desk.ShipCustomerStr = order.ShipCustomerID + " (" + desk.CompanyName + ")";
                    }

                }
            }

            // Replaces the ID with a display marker: an empty value stays "", and otherwise "A1"
            // on company "Mesa 5" becomes "* Mesa 5". After this the field no longer holds an ID,
            // and the filter below only checks whether it was set.
            rowData.ForEach(a => a.ShipCustomerID = string.IsNullOrWhiteSpace(a.ShipCustomerID) ? "" : "* " + a.CompanyName);
            if (options.CurrentCustomerID != null)
            {
                // When a current customer is given, only desks with no merged open order (Status
                // still null) remain.
                rowData = rowData.Where(a => a.Status == null).ToList();
            }
            if (options.IsSelectCusGroup2)
            {
                rowData = rowData.Where(a => !string.IsNullOrEmpty(a.ShipCustomerID)).ToList();
            }
            //在桌卡里按最近占用排序
            if (options.OrderbyBusyDesk || (options.PageLimit.HasValue && rowData.Count > options.PageLimit.Value))
            {
                // In LINQ ordering, null sorts below any string, so descending order puts occupied
                // desks first. This also runs when the list exceeds PageLimit, so occupied desks
                // survive the Take.
                rowData = rowData
                .OrderByDescending(a => a.Status).ToList();
            }
            // Counted before paging, so DeskConut reports all matching desks, not just the page.
            var Desknumber = rowData.Count;
            if (options.PageLimit.HasValue)
            {
                rowData = rowData.Take(options.PageLimit.Value).ToList();
            }

            return new DeskRes()
            {
                DeskList = rowData,
                DeskConut = Desknumber
            };
        }



        public int TestAddCustomers()
        {
            // Numbering continues after the current row count. With 50 rows, IDs run "51".."1050"
            // and phones 888800051..888801050, and the number also serves as username and
            // password.
            var count = fsql.Select<ResCustomersLite>().Count();
            var firstNumber = count + 1;
            List<ResCustomersLite> customers = [];
            for (int i = 0; i < 1000; i++)
            {
                var number = (Convert.ToInt32(firstNumber) + i).ToString();
                var phone = (888800000 + Convert.ToInt32(firstNumber) + i).ToString();
                var customer = new ResCustomersLite
                {

                    username = number,
                    password = number,
                    CustomerID = number,
                    CompanyName = phone,
                    Address = "",
                    City = "",
                    PostalCode = "",
                    Phone = phone,
                    CusGroup = 2,
                    TaxNumber = "",
                    Color = nameof(Color.White),

                };

                customers.Add(customer);
            }
            // All 1000 rows go in one insert; the affected row count is returned.
            return fsql.Insert<ResCustomersLite>().AppendData(customers).ExecuteAffrows();
        }


        public long DeleteCustomer(string CustomerID)

        {
            // Returns the number of deleted rows, 0 when the ID does not exist.
            return fsql.Delete<ResCustomersLite>().Where(a => a.CustomerID == CustomerID).ExecuteAffrows();

        }

        public long AddCustomer(ResCustomersLite item)
        {
            return fsql.Insert<ResCustomersLite>().AppendData(item).ExecuteAffrows();
        }

        public long EditCustomer(ResCustomersLite item)

        {
            // Every column from item is written except username and password, so editing a
            // customer keeps its login credentials.
            return fsql.Update<ResCustomersLite>().SetSource(item)
                .IgnoreColumns(a => new
                {
                    a.username,
                    a.password,

                })

              .ExecuteAffrows();

        }

        public ResReportFull LoadOrder(OrdersOptions _reportOptions = null)
        {
            return null;
        }


        public ResOrders GetTicket(int prnOrderID)
        {
            // First returns null when no order has this ID.
            return fsql.Select<ResOrders>().Where(a => a.OrderID == prnOrderID).First();

        }
        //退款商品列表
        public List<ResOrderDetails> GetTicketDetails(int prnOrderID)
        {
            // Lines are sorted by code length, then code. The changes below only affect the
            // returned objects, not the database.
            var items = fsql.Select<ResOrderDetails>().Where(a => a.OrderID == prnOrderID)
            .OrderBy(a => a.UserCode.Length)
               .OrderBy(a => a.UserCode)
            .ToList();
            items.ForEach(a =>
            {
                if (!string.IsNullOrWhiteSpace(a.Remark))
                {
                    // A remark is appended after "#": "Paella" with remark "sin sal" becomes
                    // "Paella#sin sal".
                    a.ProductName = a.ProductName + "#" + a.Remark;
                }
                a.Quantity = a.Quantity ?? 0;
                // A missing tax rate is treated as 0.1, which 单据税率 shows as 10%.
                a.Tax = a.Tax ?? 0.1f;
            });
            return items;

        }

        //打印全单单据
        public List<string> GetTicketActions(int prnOrderID)
        {
            // Returns each distinct non-empty Action on the order. These are the numeric
            // print-type strings that GetTicketCookDetails filters on.
            return fsql.Select<ResOrderDetails>().Where(a => a.OrderID == prnOrderID && a.Action != "")
                .GroupBy(a => a.Action)
               .Having(a => a.Count() > 0)
               .ToList(a => a.Key);
        }
        /// <summary>
        /// 打印单据
        /// </summary>
        /// <param name="prnOrderID"></param>
        /// <param name="prntype"></param>
        /// <param name="userPrintGroup">下单加菜调用</param>
        /// <returns></returns>
        public List<TicketCookDetails> GetTicketCookDetails(int prnOrderID, EnumsRes.PrintType prntype, bool userPrintGroup)
        {
            // The "D" format yields the enum's numeric value as text, which is the form compared
            // against the Action column.
            var prntypestr = prntype.ToString("D");
            // The joins supply category, print group and Option2 for each line. With
            // PrintType.None every line of the order is returned; otherwise only lines marked with
            // that action. With userPrintGroup, lines are first ordered by Option2 ascending, then
            // by print group and code.
            var details = fsql.Select<ResOrderDetails>()
                .RightJoin(a => a.ProductsLite.ProductID == a.ProductID)
                 .RightJoin(a => a.Category.CategoryID == a.ProductsLite.CategoryID)
         .Include(a => a.ProductsLite)
            .Where(a => a.OrderID == prnOrderID)
                .WhereIf(prntype != EnumsRes.PrintType.None, a => a.Action == prntypestr)
             .OrderByIf(userPrintGroup, a => a.ProductsLite.Option2, false)
             .OrderBy(a => a.Category.PrintGroup)
              .OrderBy(a => a.UserCode.Length)
               .OrderBy(a => a.UserCode)
            .ToList(a => new TicketCookDetails
            {
                UserCode = a.UserCode,
                ProductName = a.ProductName,
                Quantity = a.Quantity,
                SalesAmount = a.SalesAmount,
                Action = a.Action,
                PrnQty = a.PrnQty,
                Remark = a.Remark,
                ProduceName = a.ProduceName,
                ProductID = a.ProductID,
                CategoryID = a.ProductsLite.CategoryID,
                Option0 = a.Category.PrintGroup,
                Option2 = a.ProductsLite.Option2


            });
            details.ForEach(a =>
            {
                if (!string.IsNullOrWhiteSpace(a.Remark))
                {
                    a.ProductName = a.ProductName + "#" + a.Remark;
                }

                a.Quantity = a.Quantity ?? 0;
                a.Option2 = a.Option2 ?? 0;
                if (prntype != EnumsRes.PrintType.None)
                {
                    // For a specific print type, the printed quantity is the pending PrnQty, not
                    // the line total. A line with Quantity 3 and PrnQty 1 prints 1.
                    a.Quantity = a.PrnQty ?? 0;
                }
            });
            return details;
        }
        public Orders_hitory GetTicketHitory(int prnOrderID)
        {
            // The archived header is matched on FacturaID, while its lines below are matched on
            // OrderID.
            return fsql.Select<Orders_hitory>().Where(a => a.FacturaID == prnOrderID).First();

        }
        public List<Orders_hitory_Details> GetTicketDetailsHitory(int prnOrderID)
        {
            return fsql.Select<Orders_hitory_Details>().Where(a => a.OrderID == prnOrderID)
            .OrderBy(a => a.UserCode.Length)
               .OrderBy(a => a.UserCode)
            .ToList();

        }

        public async Task 结账操作菜品数量(int productID, int quantity)
        {
            // The increment happens in SQL, with a null counter counted as 0. Null plus 2 gives 2,
            // and a negative quantity lowers the counter.
            await fsql.Update<Products>().Set(a => a.UnitsOnOrder == (a.UnitsOnOrder ?? 0) + quantity).Where(a => a.ProductID == productID).ExecuteAffrowsAsync();
        }
        /// <summary>
        /// 打印后,标记
        /// 改订单项目状态为已打印,
        /// 根据菜系
        /// </summary>
        /// <param name="prntype"></param>
        public async Task 打印后取消对应标记(int orderID, EnumsRes.PrintType prntype)
        {
            // PrintType.None clears nothing.
            if (prntype != EnumsRes.PrintType.None)
            {
                string TableName = string.Empty;
                if (prntype == EnumsRes.PrintType.OrderDetails)
                {
                    TableName = nameof(ResOrderDetails);
                }
                else
                {
                    TableName = nameof(ResOrderDetailsLite);
                }
                var action = prntype.ToString("D");
                // Resets Action and PrnQty on this order's lines carrying that action. After this,
                // GetTicketCookDetails for the same type returns none of them. Values are passed
                // as parameters.
                string sql = $"update [Order Details] set Action = '', PrnQty = 0 where OrderID=@OrderID and Action= @Action";

                await fsql.Ado.ExecuteNonQueryAsync(CommandType.Text, sql, new { OrderID = orderID, Action = action });
            }
        }

        public string 单据税率(List<ResOrderDetails> items)
        {
            // One line per distinct tax rate with base, tax and total sums to two decimals. A 0.21
            // rate shows as "21%". A null rate is shown as 10% but stays a separate group from an
            // explicit 0.1.
            var DetailByTax = items
              .GroupBy(a => a.Tax)
              .Select(g => $@"{(g.Key ?? 0.1) * 100:N0}%    {g.Sum(a => a.BaseTotal):N2}    {g.Sum(a => a.TaxTotal):N2}    {g.Sum(a => a.Total):N2}")
              .ToList();
            // The header row comes first, and every row, including the last, ends with a newline.
            string Line1 = "Tipo    Base    IVA    Total" + Environment.NewLine;
            DetailByTax.ForEach(a =>
            {
                Line1 = Line1 + a + Environment.NewLine;
            });
            return Line1;
        }
        /// <summary>
        /// Produces the same tax summary format for archived ticket lines.
        /// </summary>
        public string 单据税率(List<Orders_hitory_Details> items)
        {
            var DetailByTax = items
              .GroupBy(a => a.Tax)
              .Select(g => $@"{(g.Key ?? 0.1) * 100:N0}%    {g.Sum(a => a.BaseTotal):N2}    {g.Sum(a => a.TaxTotal):N2}    {g.Sum(a => a.Total):N2}")
              .ToList();
            string Line1 = "Tipo    Base    IVA    Total" + Environment.NewLine;
            DetailByTax.ForEach(a =>
            {
                Line1 = Line1 + a + Environment.NewLine;
            });
            return Line1;
        }
    }
}
