/*
 * Tests the restaurant service's settings store, its reports, the end-of-day archive and the print
 * queue, each on a fresh SQLite database from TestDb or TestData. Each test calls the service the
 * way the app does and then checks the stored or cached result. Settings written to the database
 * stay hidden from the typed getters until loadCfg(true) reloads the cache. The order of writes,
 * reload and reads therefore matters.
 */
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using Xunit;
using static DORVOLIO.EnumsRes;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>Settings, staff users, reports, the end-of-day archive and the print queue.</summary>
[Collection("db")]
public class SettingsAndReportTests
{
    [Fact]
    public void Settings_are_read_by_type_written_and_cached_until_reloaded()
    {
        var s = TestDb.NewService();
        Assert.True(s.GetConfigBool(ConfigKey.Maintained));
        Assert.Equal(500, s.GetConfigInt(ConfigKey.NumberPendingOrdersPopedUp));
        // No Tax row is stored yet, so the given fallback 7 is returned.
        Assert.Equal(7, s.GetConfigInt(ConfigKey.Tax, 7));
        // These writes go only to the database; the next assertion shows the cached PrnHeader is
        // still empty until the reload below.
        s.Add("PrnHeader", "BAR PEPE", "小票头");
        s.AddBool("UsePrnTaskList", false, "打印队列");
        s.SetConfig("Printer", "127.0.0.1:9100");
        s.SetConfig("Cloud_TicketBAI", "TBAI-1");
        Assert.Equal("", s.GetConfig(ConfigKey.PrnHeader));
        s.loadCfg(true);
        Assert.Equal("BAR PEPE", s.GetConfig(ConfigKey.PrnHeader));
        // The T_Printer key reads the row stored under the keyname Printer.
        Assert.Equal("127.0.0.1:9100", s.GetConfig(ConfigKey.T_Printer));
        // After LazyInit, G and S expose the reloaded Printer and Cloud_TicketBAI values as
        // CFG_Printer and TicketBAICode.
        s.LazyInit();
        Assert.Equal(("127.0.0.1:9100", "TBAI-1"), (s.G.CFG_Printer, s.S.TicketBAICode));

        // These are legacy-style values: "1" must read as true, and the non-numeric "ancho" makes
        // the integer getter fall back to 3. After the reload, the raw keyname lookup also returns
        // the normalised True and 3.
        s.Add("Flag", "1", "旧式开关");
        s.Add("Width", "ancho", "旧式数字");
        s.loadCfg(true);
        Assert.True(s.GetConfigBool("Flag"));
        Assert.Equal(3, s.GetConfigInt("Width", 3));
        Assert.Equal(["True", "3"], new[] { s.GetConfigFromkeyname("Flag"), s.GetConfigFromkeyname("Width") });

        s.UpdateConfig("PrnHeader", "BAR JUAN");
        // LoadConfigsApp filters by text, and only PrnHeader now contains JUAN.
        var items = s.LoadConfigsApp("JUAN");
        Assert.Equal("PrnHeader", Assert.Single(items).keyname);
        // A null type means no type filter, and the lowercase text still matches BAR JUAN, so the
        // search ignores case.
        Assert.Single(s.ConfigSearch(s.LoadConfigsApp(), null, "bar juan"));
        var bools = s.ConfigSearch(s.LoadConfigsApp(), (int)KeyType.Bool);
        Assert.Contains(bools, a => a.keyname == "UsePrnTaskList");
        Assert.All(bools, a => Assert.Equal(KeyType.Bool, a.KeyType));
        // The Ver row written by the schema upgrade is kept out of LoadConfigs.
        Assert.DoesNotContain(s.LoadConfigs(), a => a.keyname == "Ver");
    }

    [Fact]
    public async Task A_setting_changed_while_the_settings_file_is_locked_or_being_written_reaches_the_file()
    {
        var g = GlobalSettings.Create();
        var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeRes2019.exe.ini");
        // A per-run token in the language value stops text left in the shared ini file by earlier
        // runs from passing the check.
        var run = Guid.NewGuid().ToString("N");
        // Polls the file up to 200 times, 50 ms apart (about 10 s), and ignores IOException while
        // the file is locked or being written.
        async Task<bool> Saved(string language)
        {
            for (var i = 0; i < 200; i++, await Task.Delay(50))
                try { if (File.ReadAllText(file).Contains($"\"Language\":\"{language}{run}\"")) return true; } catch (IOException) { }
            return false;
        }
        // Holds the ini file with FileShare.None during the change to eu and for 300 ms after it,
        // so a save then cannot open it; the es change made after release must still reach the
        // file.
        using (new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            await Task.Run(async () => { g.Language = "eu" + run; await Task.Delay(300); });
        g.Language = "es" + run;
        Assert.True(await Saved("es"));

        // A 20-million-character value makes the next save slow, and waiting for the file length
        // to change puts the ca change in the middle of that write.
        var size = new FileInfo(file).Length;
        await Task.Run(() =>
        {
            g.tscTestName = new string('x', 20_000_000);
            SpinWait.SpinUntil(() => new FileInfo(file).Length != size, 10000);
            g.Language = "ca" + run;
        });
        // tscTestName is cleared in finally so later saves from the same settings object stay
        // small.
        try { Assert.True(await Saved("ca")); }
        finally { g.tscTestName = null; }
    }

    [Fact]
    public void Reports_of_the_day_the_month_and_the_archive()
    {
        // Paella costs 12, Tortilla 8 and Agua 2 at normal price. Table 1 orders 2 Paella (24,
        // paid in cash); table 2 orders one Tortilla and two Agua (8 + 4 = 12, paid by VISA).
        var s = TestData.Restaurant();
        var a = TestData.Order(s, "1", ("1", 2));
        s.Pay(new() { OrderID = a, SubTotal = 24, Cash = 24 });
        var b = TestData.Order(s, "2", ("2", 1), ("10", 2));
        s.Pay(new() { OrderID = b, SubTotal = 12, VISA = 12 });
        // The terrace order stays unpaid, so it is the only order in service.
        var open = TestData.Order(s, "T1", ("1", 1));
        var busy = new Rservice.ReportOptions { Status = "En servicio" };
        // The same report runs twice, and the second call must still return just the open order.
        s.LoadReport(busy);
        Assert.Equal([open], s.LoadReport(busy).ResReport.Select(r => r.OrderID));

        var day = s.LoadReport(new Rservice.ReportOptions { OrderDate1 = null, Status = "Pagado" });
        Assert.Equal([a, b], day.ResReport.Select(r => r.OrderID).Order());
        // Paid totals for the day: 24 + 12 = 36, split as 24 cash and 12 VISA.
        Assert.Equal((36m, 24m, 12m), (day.ResReportTotal[0].SubTotal, day.ResReportTotal[0].Cash, day.ResReportTotal[0].VISA));
        var (lines, _) = s.ReportDayDetalis(b, false);
        Assert.Equal(12m, lines.Sum(l => l.Total));

        // Archiving also takes the still-open terrace order out of the live tables, so GetTicket
        // no longer finds it.
        s.存入历史报表();
        Assert.Null(s.GetTicket(open));
        // The archived ticket read with 2 is order b with its subtotal of 12, and its lines keep
        // their order: Tortilla, then Agua.
        var archived = s.GetTicketHitory(2);
        Assert.Equal((b, 12m), (archived.OrderID, archived.SubTotal!.Value));
        Assert.Equal(["2", "10"], s.GetTicketDetailsHitory(2).Select(l => l.UserCode));
        // The archive read for today sums both paid orders to 36; grouped by day it gives two
        // rows.
        var history = s.LoadReport(new Rservice.ReportOptions { OrderDate1 = DateTime.Now, IsReportHistory = true });
        Assert.Equal(36m, history.ResReportTotal[0].SubTotal);
        Assert.Equal(2, s.LoadReport(new Rservice.ReportOptions { IsReportHistory = true, IsReportHistoryByDay = true }).ResReport.Count);
        // With true, ReportDayDetalis reads order a's lines from the archive: 2 x 12 = 24.
        Assert.Equal(24m, s.ReportDayDetalis(a, true).item.Sum(l => l.Total));
    }

    [Fact]
    public void The_print_queue_hands_out_pending_jobs_in_order()
    {
        var s = TestDb.NewService();
        s.AddTaskList("7", 打印队列格式.一厨, "cocina");
        s.AddTaskList(new TaskList { Task = "8", Format = 打印队列格式.账单 });
        // The oldest pending job comes first, with the task, format and contents given to
        // AddTaskList.
        var first = s.GetTop1TaskList();
        Assert.Equal(("7", 打印队列格式.一厨, "cocina"), (first.Task, first.Format!.Value, first.Contents));
        // Setting the code to ok removes a job from the pending list that GetTaskList returns.
        s.UpdateTaskList(first.ID, "ok");
        Assert.Equal("8", Assert.Single(s.GetTaskList()).Task);
        var second = s.GetTop1TaskList();
        second.Code = "ok";
        s.UpdateTaskList(second);
        Assert.Empty(s.GetTaskList());
        // Twenty-five jobs already marked ok, making 27 finished rows in all before the cleanup.
        for (var i = 0; i < 25; i++) s.AddTaskList(new TaskList { Task = i.ToString(), Code = "ok" });
        s.DeleteTaskListOld("ok");
        // Nothing is pending, so GetTop1TaskList gives null and the fallback ID is used. With
        // consecutive IDs, first.ID + 26 is the last of the 25 jobs, and a count of 1 shows the
        // cleanup kept it.
        Assert.Equal(1, s.DeleteTaskList(s.GetTop1TaskList()?.ID ?? first.ID + 26));
        s.AddTaskList("9");
        Assert.Equal(1, s.DeleteTaskList(s.GetTop1TaskList().ID));
        // The cleanup left 20 rows; one was deleted and job 9 was added and removed again, leaving
        // 19.
        Assert.Equal(19, s.DeleteAllTaskList());
    }
}
