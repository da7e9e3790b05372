/*
 * Data access and schema maintenance for Rservice, all run through the shared fsql FreeSql
 * instance. Report helpers total day reports, load order lines from live or history tables, and
 * build TicketBAI VAT reports from e-invoice JSON stored in the database. A task queue in TaskList
 * is filled by AddTaskList, read oldest-first among rows whose Code is null, marked through
 * UpdateTaskList and trimmed by DeleteTaskListOld. UpdateDB moves the stored "Ver" config value
 * forward one step at a time, and each step uses the insert-if-absent Add/AddInt/AddBool helpers
 * or raw SQL through QueryScalar. User rows in ConfigLite get plain insert, update, delete and
 * listing by EmployeeID.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Json;
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using static DORVOLIO.TicketBAI.Service;
using FreeSql;
using FreeSql.Cloud;
using FreeSql.Internal;
using FreeSql.SqlServer;
using HGGResService;
using HGGResService.mod;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace DORVOLIO.Restaurant;public partial class Rservice
{
    /// <summary>
    /// Adds up each money column and the ticket count across all report rows into one total. An
    /// empty list gives all zeros, and a null list throws from Enumerable.Sum.
    /// </summary>
    public ResReportTotal ReportTotal(List<ResReport> report)
    {
        return new ResReportTotal()
        {
            TicketCount = report.Sum(a => a.TicketCount),
            Cash = report.Sum(a => a.Cash),
            VISA = report.Sum(a => a.VISA),
            PayOthers = report.Sum(a => a.PayOthers),
            Vouchers = report.Sum(a => a.Vouchers),
            SubTotal = report.Sum(a => a.SubTotal),
        };
    }
    /// <summary>
    /// Returns an order's lines together with its processed e-invoice value. When isReportHistory
    /// is true it reads the archived Orders_hitory tables; otherwise it reads the live ResOrders
    /// tables.
    /// </summary>
    public (List<Orders_hitory_Details> item, string EInvoiceUUID) ReportDayDetalis(int orderID, bool isReportHistory)
    {
        // Stays empty when the order has no EInvoiceUUID, so callers get an empty string rather
        // than null in that case.
        string EInvoiceUUID = string.Empty;
        if (isReportHistory)
        {
            // Only the EInvoiceUUID column of the matching history row is read.
            EInvoiceUUID =fsql.Select<Orders_hitory>().Where(a => a.OrderID == orderID).First(a => a.EInvoiceUUID);
            if (!string.IsNullOrEmpty( EInvoiceUUID))
                EInvoiceUUID = 处理IvaDetalles(new(){EInvoiceUUID});

            // The history row is queried a second time, this time only for its FacturaID.
            var facturaID = fsql.Select<Orders_hitory>().Where(a => a.OrderID == orderID).First(a => a.FacturaID);
            // History detail lines are looked up by matching their OrderID against the FacturaID
            // fetched above, not against the orderID argument.
            return (fsql.Select<Orders_hitory_Details>().Where(a => a.OrderID == facturaID).ToList(),EInvoiceUUID);
        }
        
        // Live path: reads the same column from ResOrders and processes it the same way as the
        // history path.
        EInvoiceUUID =fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).First(a => a.EInvoiceUUID);
        if (!string.IsNullOrEmpty( EInvoiceUUID))
            EInvoiceUUID = 处理IvaDetalles(new() { EInvoiceUUID });

        // Live ResOrderDetails rows are projected into Orders_hitory_Details, so both paths return
        // the same element type.
        return ( fsql.Select<ResOrderDetails>().Where(a => a.OrderID == orderID).ToList(a => new Orders_hitory_Details()),EInvoiceUUID);
    }
    /// <summary>
    /// Converts by serializing the list to JSON and reading that JSON back as a DataTable, so
    /// columns come from the JSON property names and values.
    /// </summary>
    public DataTable GenericToDataTable<T>(IList<T> list)
    {
        return JsonConvert.DeserializeObject<DataTable>(JsonConvert.SerializeObject(list));
    }
    /// <summary>
    /// Reverse of GenericToDataTable: the table is serialized to a JSON array of row objects, then
    /// deserialized as a list of T. Matching depends on column names lining up with T's property
    /// names.
    /// </summary>
    public IList<T> DataTableToGeneric<T>(DataTable dt)
    {
        return JsonConvert.DeserializeObject<IList<T>>(JsonConvert.SerializeObject(dt));
    }

    /// <summary>
    /// The always-true predicate gives the delete an explicit WHERE clause so every TaskList row is
    /// removed. Returns the number of rows deleted.
    /// </summary>
    public long DeleteAllTaskList()
    {
        return fsql.Delete<TaskList>().Where(a => true).ExecuteAffrows();
    }
    public long DeleteTaskList(int ID)
    {
        return fsql.Delete<TaskList>().Where(a => a.ID == ID).ExecuteAffrows();
    }
    public long AddTaskList(TaskList item)
    {
        return fsql.Insert<TaskList>().AppendData(item).ExecuteAffrows();
    }
    /// <summary>
    /// Updates every column of the row identified by item's primary key.
    /// </summary>
    public long EditTaskList(TaskList item)
    {
        return fsql.Update<TaskList>().SetSource(item).ExecuteAffrows();
    }

    /// <summary>
    /// Unlike EditTaskList, only the Code column is written, taken from item and matched by its
    /// primary key.
    /// </summary>
    public long UpdateTaskList(TaskList item)
    {
        return fsql.Update<TaskList>().SetSource(item).UpdateColumns(a => a .Code).ExecuteAffrows();
    }
    /// <summary>
    /// Sets Code on a single task by ID. A non-null Code takes the task out of GetTop1TaskList and
    /// GetTaskList, which only return rows whose Code is null.
    /// </summary>
    public long UpdateTaskList(int ID,string Code)
    {
        return fsql.Update<TaskList>().Set(a =>a.Code,Code  ).Where(a => a.ID == ID).ExecuteAffrows();
    }
    /// <summary>
    /// Keeps the 20 highest-ID tasks with this Code and deletes the rest. Example: 25 matching rows
    /// means rows 21 to 25 in descending-ID order (the 5 oldest) are deleted.
    /// </summary>
    public long DeleteTaskListOld(string Code)
    {
        return fsql.Select<TaskList> ().Where(a=>a.Code == Code).OrderByDescending(a=>a.ID).Skip(20).ToDelete().ExecuteAffrows();
    }
    /// <summary>
    /// Returns the pending task with the lowest ID, so the queue is served first-in first-out.
    /// </summary>
    public TaskList GetTop1TaskList()
    {
        return fsql.Select<TaskList>().Where(a => a.Code == null).OrderBy(a => a.ID).First();
    }
    /// <summary>
    /// All pending tasks (Code null) in ascending ID order.
    /// </summary>
    public  List<TaskList> GetTaskList()
    {
        return fsql.Select<TaskList>().Where(a => a.Code == null).OrderBy(a => a.ID).ToList();
    }
    /// <summary>
    /// Queues a new task with Code left unset, so GetTop1TaskList and GetTaskList pick it up. The
    /// order id is stored in Task, and the format defaults to 票据.
    /// </summary>
    public long AddTaskList(string OrderID,EnumsRes.打印队列格式 format = EnumsRes.打印队列格式.票据,string contents=null )
    {
        return fsql.Insert<TaskList>().AppendData(new TaskList { Task= OrderID ,Format= format,Contents = contents}).ExecuteAffrows();
    }

    /// <summary>
    /// 获取要报告的发票
    /// </summary>
    public  async Task<List<TicketBai_InformesDeIvaBase>> Get_InformesDeIvaBase(DateTime datestart,DateTime dateend)
    {
        // Holds one entry per qualifying order, in the order the query returns them.
        var result  = new List<TicketBai_InformesDeIvaBase>();
        // Both date bounds are inclusive here, and only orders that carry an EInvoiceUUID are
        // included.
        var orders = await fsql.Select<ResOrders>().Where(a=>a.MakeDate >= datestart && a.MakeDate <= dateend && !string.IsNullOrEmpty( a.EInvoiceUUID)).ToListAsync();
        foreach (var item in orders)
        {
            var sujetoILista_E_phones = new List<string>();
            var sujetoILista_E_emails = new List<string>();
            // One customer query runs per order. A missing customer simply leaves the phone and
            // email lists empty.
            var customer = await fsql.Select<CustomerLite>().Where(a => a.CustomerID == item.CustomerID).ToOneAsync();


            if (customer is not null)
            {
                // Up to three phone fields feed one list, and empty or null values are skipped.
                if (!string.IsNullOrEmpty(customer.PhoneNumber))//电话
                    sujetoILista_E_phones.Add(customer.PhoneNumber);
                if (!string.IsNullOrEmpty(customer.MobilePhone))//移动电话
                    sujetoILista_E_phones.Add(customer.MobilePhone);
                if (!string.IsNullOrEmpty(customer.HomePhone))//联系人电话
                    sujetoILista_E_phones.Add(customer.HomePhone);

                if (!string.IsNullOrEmpty(customer.Email))//订阅者电子邮件
                    sujetoILista_E_emails.Add(customer.Email);
            }
            // Removes repeats, e.g. PhoneNumber and MobilePhone both set to the same number leave
            // a single entry.
            sujetoILista_E_phones = sujetoILista_E_phones.Distinct().ToList();
            sujetoILista_E_emails = sujetoILista_E_emails.Distinct().ToList();
            var SujetoILista = new List<TicketBai_SubjectAndList>();
            // Both counts are non-negative, so one subject entry is added for every order, even
            // when both lists are empty.
            if (sujetoILista_E_phones.Count >= 0 || sujetoILista_E_emails.Count >= 0)
            {
                TicketBai_SubjectAndList sujeto = new()
                {
                    SujetoILista_E_phones = sujetoILista_E_phones,
                    SujetoILista_E_emails = sujetoILista_E_emails,
                };
                SujetoILista.Add(sujeto);
            }
            // Only SujetoILista is filled on each entry; every other report field keeps its
            // default.
            result.Add(new TicketBai_InformesDeIvaBase
            {
                SujetoILista = SujetoILista
            });
        }
        return result;
    }
    /// <summary>
    /// 获取要报告的发票
    /// </summary>
    public async Task<(string accessCode, TicketBai_InformesDeIva iva)> Get_InformesDeIva(DateTime datestart, DateTime dateend)
    {

        // Unlike Get_InformesDeIvaBase, the end date is exclusive here (DateCreated < dateend).
        List<E_Invoice> eInvoices = await fsql.Select<E_Invoice>().Where(a => a.DateCreated >= datestart && a.DateCreated < dateend).ToListAsync();


        // The header flags below are fixed for every report; only the company name comes from
        // config.
        var result = new TicketBai_InformesDeIvaBase { };
        result.RazonSocialEmisor = GetConfig(EnumsRes.ConfigKey.T_CompanyName);
        result.TipoFacturaSimplificadaEmitida = true;
        result.EjerciciosAnteriores = false;
        result.RenunciaExencion = false;
        result.PagosFraccionados = false;

        List<TicketBai_IvaDetalle> ivaDetalles = new();
        // Each invoice's EInvoiceUUID field is read as a JSON array of TicketBai_IvaDetalle, not
        // as an identifier.
        var DetallesIVA = eInvoices.Select(a => a.EInvoiceUUID).ToList();
        foreach (var UUID in DetallesIVA)
        {
            var ivaDetalle = JsonConvert.DeserializeObject<List<TicketBai_IvaDetalle>>(UUID);
            foreach (var detalle in ivaDetalle)
            {
                // Exemption fields are cleared on every line before the line is added to the
                // report.
                detalle.Activado = false;
                detalle.CausaExencion = null;
                detalle.TipoNoExenta = null;
                detalle.TipoExenta = null;
                detalle.TipoNoExenta = null;
                // Each amount that could be negative, such as a refund, is made positive, e.g. a
                // BaseImponible of -10 becomes 10.
                if (detalle.ValorEcv < 0)
                    detalle.ValorEcv = -detalle.ValorEcv;
                if (detalle.BaseImponibleACoste < 0)
                    detalle.BaseImponibleACoste = -detalle.BaseImponibleACoste;
                if (detalle.BaseImponible < 0)
                    detalle.BaseImponible = -detalle.BaseImponible;
                if (detalle.CuotaImpuesto < 0)
                    detalle.CuotaImpuesto = -detalle.CuotaImpuesto;
                if (detalle.TipoDescuento < 0)
                    detalle.TipoDescuento = -detalle.TipoDescuento;
                if (detalle.EquivalenciaNoSujeto < 0)
                    detalle.EquivalenciaNoSujeto = -detalle.EquivalenciaNoSujeto;
                if (detalle.TipoRecargoEquivalencia < 0)
                    detalle.TipoRecargoEquivalencia = -detalle.TipoRecargoEquivalencia;
                if (detalle.CuotaRecargoEquivalencia < 0)
                    detalle.CuotaRecargoEquivalencia = -detalle.CuotaRecargoEquivalencia;
                if (detalle.ValorBonificacionPorRecargoEquivalencia < 0)
                    detalle.ValorBonificacionPorRecargoEquivalencia = -detalle.ValorBonificacionPorRecargoEquivalencia;
                if (detalle.TipoImpositivoBonificacionRE < 0)
                    detalle.TipoImpositivoBonificacionRE = -detalle.TipoImpositivoBonificacionRE;
                // A line with a non-zero base gets at least one unit; zero-base lines keep their
                // unit value.
                if (detalle.UnidadesDevengo < 1 && detalle.BaseImponible != 0)
                    detalle.UnidadesDevengo = 1;

                // Holds the gross line amount, e.g. BaseImponible 10 plus CuotaImpuesto 2.1 gives
                // 12.1.
                detalle.NumeroServiciosEntrega = detalle.BaseImponible + detalle.CuotaImpuesto;
                ivaDetalles.Add(detalle);
            }
        }
        // The merged, positive lines from all invoices go through the CheckIvaDetalles extension
        // to produce the breakdown.
        var 已校验的Iva与合计 = ivaDetalles.CheckIvaDetalles();
        // When nothing comes back, one placeholder breakdown with Pago marked Compensado and
        // DescontadoEnFactura is used, so DetalleDesglose is never empty.
        if (已校验的Iva与合计.Count == 0)
            已校验的Iva与合计.Add(new() { Pago = new() { Compensado = true, DescontadoEnFactura = true } });
        var SujetoILista = new List<TicketBai_SubjectAndList>();
        // The list has just been created, so one empty subject is always added.
        if (SujetoILista.Count == 0)
            SujetoILista.Add(new() { });
        // The whole period is reported as a single invoice whose number comes from the
        // TicketBaiModelView counter and series.
        result.IDFactura = new List<TicketBai_IDFactura>() {
            new TicketBai_IDFactura
            {
                 // Keeps only the digits of the counter, via Helpers.RemoveNonNumeric.
                 NumSerieFactura = Helpers.RemoveNonNumeric(TicketBaiModelView.Instance.Ticketbaicontador),
                 NumFactura = $"{TicketBaiModelView.Instance.seriedeFacturas.Item1}{TicketBaiModelView.Instance.Ticketbaicontador}",
                 ImporteTotalFactura =Math.Round(ivaDetalles.Sum(a=>a.ValorEcv),2,MidpointRounding.AwayFromZero),//发票总金额，含税：
                 FechaExpedicionFactura =DateTime.Now //发票发行时间
            }
        };
        result.IDFactura[0].ContraparteNoExenta = SujetoILista;
        result.IDFactura[0].DetalleDesglose = 已校验的Iva与合计;
        // The access code is taken from the first invoice in the range and is null when there were
        // none. The report object is built by AllTickets_create_InformesDeIva.
        return (eInvoices.FirstOrDefault()?.Einvoiceodenacriaticket, TicketBaiModelView.Instance.AllTickets_create_InformesDeIva(result));
    }
    /// <summary>
    /// Tax config is stored as a whole percentage with a default of 10; dividing by 100.0 avoids
    /// integer division, e.g. 21 gives 0.21.
    /// </summary>
    double GetTaxDbl => GetConfigInt( EnumsRes.ConfigKey.Tax, 10)/100.0;
    /// <summary>
    /// 数据库升级
    /// </summary>
    public bool UpdateDB()
    {
        // The current schema version is kept as text under the "Ver" config key.
        int verini = Convert.ToInt32(GetConfigFromkeyname("Ver"));

        // Each pass runs one upgrade step, saves the new version, then re-reads "Ver" from the
        // database, so the loop ends only when the stored value reaches verFinal.
        for (; verini < verFinal; verini = Convert.ToInt32(GetConfigFromkeyname("Ver")))
        {            
            // Each case runs the step for its version and then sets verini to the next version.
            // Example: stored 104 adds one bool key, verini becomes 105, the write below stores
            // 105, and the next pass runs case 105.
            try
            {
                switch (verini)
                {
                    case 106:
                        {
                            AddBool(EnumsRes.ConfigKey.Maintained, null, true);
                            verini = 107;
                        }break;
                    case 105:
                        {
                            AddBool(EnumsRes.ConfigKey.KDSDeliveredClean, null, true);
                            verini = 106;
                        }break;
                    case 104:
                        {
                            AddBool(EnumsRes.ConfigKey.Ordertostatisticsemptyordersupplychain, null, true);
                            verini = 105;
                        }
                        break;
                    case 103:
                        {

                        // Add never overwrites an existing key, so a re-run leaves any theme
                        // colours that are already set untouched.
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor1, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor2, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor3, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor4, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor5, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor6, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor7, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor8, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor9, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor10, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor11, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor12, "");
                        Add(EnumsRes.ConfigKey.RESTClientThemeColor13, "");
                        verini = 104;
                        }
                        break;
                    case 102:
                        {
                        升级E_Invoice();
                        verini = 103;
                        }
                        break;
                    case 101:
                        {
                        // Runs the UpdateConfigInt step for three config keys.
                        UpdateConfigInt(EnumsRes.ConfigKey.EmpresaId);
                        UpdateConfigInt(EnumsRes.ConfigKey.sucursalid);
                        UpdateConfigInt(EnumsRes.ConfigKey.国家代码);
                        verini = 102;
                        }
                        break;
                    case 100:
                        {

                            Add(EnumsRes.ConfigKey.FacturaRectificativaVersion, "");//版本
                            Add(EnumsRes.ConfigKey.FacturaRectificativaObligaodesEmisor, "");//由发行商负责
                            Add(EnumsRes.ConfigKey.FacturaRectificativaObRepl, "");//由收款人代理发行
                            Add(EnumsRes.ConfigKey.FacturaRectificativaDestinatarios, "");//收件人
                            Add(EnumsRes.ConfigKey.FacturaRectificativaCodigoConf, "");//行动代码 A_：登记 D_：吊销 N_：更新

                            verini = 101;
                        }
                        break;
                    case 99:
                        {
                            SetBool(EnumsRes.ConfigKey.Disableconfeccion, true);
                            verini = 100;
                        }
                        break;
                    case 98:
                        {
                            // Versions 96 and 98 both re-sync the E_Invoice table structure from
                            // the entity.
                            fsql.CodeFirst.SyncStructure<E_Invoice>();
                            verini = 99;
                        }
                        break;
                    case 97:
                        {
                            // Replaces null UnitsOnOrder with 0 on products.
                            fsql.Update<ResProducts>().Set(a => a.UnitsOnOrder, 0).Where(a => a.UnitsOnOrder == null).ExecuteAffrows();
                            verini = 98;
                        }
                        break;
                    case 96:
                        {
                            fsql.CodeFirst.SyncStructure<E_Invoice>();
                            verini = 97;
                        }
                        break;
                    case 95:
                        {
                            AddBool(EnumsRes.ConfigKey.ISDTicket, null, true);
                            verini = 96;
                        }
                        break;
                    case 94:
                        {
                            AddBool(EnumsRes.ConfigKey.MarkRetailItemsRed, null, false);
                            verini = 95;
                        }
                        break;
                    case 93:
                        {
                            AddBool(EnumsRes.ConfigKey.ThermalBarcodeContentsZero, null, false);
                            verini = 94;
                        }
                        break;
                    case 92:
                        {
                            AddBool(EnumsRes.ConfigKey.Disableconfeccion, null, true);
                            verini = 93;
                        }
                        break;
                    case 91:
                        {
                        Add(EnumsRes.ConfigKey.Languagacceptor1, "");
                        verini = 92;
                        }
                        break;
                    case 90:
                        {
                            // Products whose Tax is zero get the configured rate as a fraction,
                            // e.g. a config value of 10 gives 0.1.
                            fsql.Update<ResProducts>().Set(a => a.Tax, GetConfigInt(EnumsRes.ConfigKey.Tax, 10)/100.0 ).Where(a => a.Tax == 0).ExecuteAffrows();
                            verini = 91;
                        }
                        break;
                    case 89:
                        {
                            // Adds a column default for Products.Tax, then fills rows where Tax is
                            // 0 or NULL. The rate is passed as a parameter in the second
                            // statement.
                            QueryScalar(添加默认值("Products", "Tax", GetConfigInt(EnumsRes.ConfigKey.Tax, 10) / 100.0 + ""));
                            QueryScalarWithParams("update Products set Tax = @tax where  Tax = 0 or Tax IS NULL", new { tax = GetConfigInt(EnumsRes.ConfigKey.Tax, 10) / 100.0 });
                            verini = 90;
                        }
                        break;
                    case 88:
                        {

                            AddInt(EnumsRes.ConfigKey.NumberPendingOrdersPopedUp, 500);
                            verini = 89;
                        }
                        break;
                    case 87:
                        {
                            // QueryScalar swallows SQL errors, so a failing ALTER here does not
                            // stop the step, and the version still advances.
                            fsql.CodeFirst.SyncStructure<ConfigWeb>();
                            QueryScalar("alter table configWeb add KeyType int Not NULL DEFAULT 0");
                            QueryScalar($"update configWeb set KeyType = {Convert.ToInt32(EnumsRes.KeyType.Text)} where KeyType IS NULL");
                            // Rows whose stored value is '0', '1', 'True' or 'False' are typed as
                            // Bool.
                            QueryScalar($"update configWeb set KeyType = {Convert.ToInt32(EnumsRes.KeyType.Bool)} where kevalue='0' Or kevalue='1' Or kevalue='True' Or kevalue='False'");
                            QueryScalar("alter table configWeb add keyGroup nvarchar(128) NULL Default ''");

                            verini = 88;
                        }
                        break;
                    case 86:
                        {

                            fsql.Update<ResProducts>().Set(a => a.Tax, GetConfigInt(EnumsRes.ConfigKey.Tax, 10) / 100.0).Where(a => a.Tax == 0).ExecuteAffrows();
                            QueryScalar(添加默认值("Products", "Tax", GetConfigInt(EnumsRes.ConfigKey.Tax, 10) / 100.0 + ""));
                            verini = 87;
                        }
                        break;
                    case 85:
                        {
                            AddBool(EnumsRes.ConfigKey.AutomaticPrintKitchen, null, false);
                            Add(EnumsRes.ConfigKey.ProductStockimportMethod, "");
                            verini = 86;
                        }
                        break;
                    case 84:
                        {
                            QueryScalar(TableAddColumn("Products", "Option2", "int", "0"));
                            verini = 85;
                        }
                        break;
                    case 83:
                        {
                            AddBool(EnumsRes.ConfigKey.SmartStockActive, null, false);
                            verini = 84;
                        }
                        break;
                    case 82:
                        {
                            Add(EnumsRes.ConfigKey.SmartStockProducts, "");
                            Add(EnumsRes.ConfigKey.SmartStockMaterials, "");
                            Add(EnumsRes.ConfigKey.SmartStockBanknotes, "");
                            Add(EnumsRes.ConfigKey.SmartStockete, "");
                            Add(EnumsRes.ConfigKey.SmartStockTax, "");
                            verini = 83;
                        }
                        break;
                    case 81:
                        {
                            AddInt(EnumsRes.ConfigKey.SmartStockCustomDayNum, 0);
                            verini = 82;
                        }
                        break;
                    case 80:
                        {
                            AddInt(EnumsRes.ConfigKey.SmartStockDayNum, 100);
                            verini = 81;
                        }
                        break;
                    // Stored versions 78 and 79 run the same step and both lead to 80.
                    case 78:
                    case 79:
                        {
                            AddInt(EnumsRes.ConfigKey.SmartStockDayBefore, 240);
                            AddBool(EnumsRes.ConfigKey.ProductStockActive, null, false);
                            AddBool(EnumsRes.ConfigKey.ProductStockImportAutomatic, null, false);
                            AddBool(EnumsRes.ConfigKey.ProductStockTsType, null, false);
                            verini = 80;
                        }

                        break;
                }


            }
            catch
            {
                // An exception inside a step skips that step: the version goes up by one and the
                // loop carries on. The step calls come before the verini assignment, so verini
                // still holds the failing version when this runs.
                verini += 1;
            }
            // Saves the new version after every pass, whether the step succeeded or failed, so an
            // interrupted upgrade resumes from the last saved step.
            fsql.Update<ConfigWeb>().Set(a => a.kevalue, verini.ToString()).Where(a => a.keyname == "Ver").ExecuteAffrows();
        }
        return true;
    }
 
    /// <summary>
    /// Brings the E_Invoice table up to date. Returns true after a full structure sync, and false
    /// after the column-by-column path or any error.
    /// </summary>
    public bool 升级E_Invoice()
    {
        try
        {
            long count = 0;
            try
            {
                // If counting throws, the structure is synced first and the count is tried again.
                count = fsql.Select<E_Invoice>().Count();
            }
            catch (Exception)
            {
                fsql.CodeFirst.SyncStructure<E_Invoice>();
                count = fsql.Select<E_Invoice>().Count();
            }
            // Above 5000 rows, each column is added through TableAddColumn statements instead of a
            // full structure sync.
            if (count > 5000)
            {
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestTbai", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponseTbai", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestGuatemala", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponseGuatemala", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestEcuador", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponseEcuador", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestPeru", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponsePeru", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestPortugal", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponsePortugal", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "RequestPanama", "nvarchar(max)", ""));
                ExecuteNonQuery(TableAddColumn("E_Invoice", "ResponsePanama", "nvarchar(max)", ""));
                return false;
            }
            else
            {
                fsql.CodeFirst.SyncStructure<E_Invoice>();
                return true;
            }
        }
        catch (Exception ex)
        {
            return false;
        }

    }
    /// <summary>
    /// Runs the statement only on SQL Server connections and drops any exception, so callers never
    /// see a failure.
    /// </summary>
    public void ExecuteNonQuery(string query)
    {
        try
        {
            if (fsql.Ado.DataType == FreeSql.DataType.SqlServer)
            {
                fsql.Ado.ExecuteNonQuery(query);
            }
        }
        catch { }
    }

    /// <summary>
    /// Inserts a text config key named after the enum value, using its description attribute when
    /// no description is given.
    /// </summary>
    public void Add(EnumsRes.ConfigKey keyname, string kevalue = "", string? Description =null)
    {

        Add(keyname.ToString(), kevalue, Description ??  keyname.DescriptionAttr());
    }
    public void Add(string keyname, string kevalue, string Descr )
    {

        // The INSERT…WHERE NOT EXISTS form makes the call idempotent: an existing key keeps its
        // current value. Null arguments are stored as empty strings.
        QueryScalarWithParams($"INSERT INTO configWeb (keyname,kevalue,Descr,KeyType) SELECT @keyname,@kevalue,@descr,{(int)EnumsRes.KeyType.Text} WHERE not exists(select * from configWeb where keyname= @keyname);", new { keyname = keyname ?? "", kevalue = kevalue ?? "", descr = Descr ?? "" });
    }
  /// <summary>
  /// Integer counterpart of Add; the value is stored as its decimal string with KeyType Int.
  /// </summary>
  public void AddInt(EnumsRes.ConfigKey keyname, int kevalue, string? Description = null)
    {

        AddInt(keyname.ToString(), kevalue, Description ?? keyname.DescriptionAttr());
    }
    public void AddInt(string keyname, int kevalue, string Description )
    {
        
        QueryScalarWithParams($"INSERT INTO configWeb (keyname,kevalue,Descr,KeyType) SELECT @keyname,@kevalue,@descr,{(int)EnumsRes.KeyType.Int} WHERE not exists(select * from configWeb where keyname= @keyname);", new { keyname = keyname ?? "", kevalue = kevalue.ToString(), descr = Description ?? "" });
    }
   /// <summary>
   /// Boolean counterpart of Add. Note that the description comes before the value in this
   /// overload's parameter order.
   /// </summary>
   public void AddBool(EnumsRes.ConfigKey keyname, string? Descr = null, bool kevalue = false)
    {
        AddBool(keyname .ToString(), kevalue, Descr ??keyname.DescriptionAttr() );
        
    }
    /// <summary>
    /// Unlike AddBool, this overwrites the value of an existing key with "true" or "false". It does
    /// nothing when the key is missing.
    /// </summary>
    public void SetBool(EnumsRes.ConfigKey keyname,  bool kevalue = false)
    {
        fsql.Update<ConfigWeb>().Set(a => a.kevalue, kevalue ? "true": "false").Where(a => a.keyname == keyname.ToString()).ExecuteAffrows();
 
    }
    public void AddBool(string keyname, bool kevalue, string Description )
    {
        // Booleans are stored as the lowercase strings "true" and "false".
        QueryScalarWithParams($"INSERT INTO configWeb (keyname,kevalue,Descr,KeyType) SELECT @keyname,@kevalue,@descr,{(int)EnumsRes.KeyType.Bool} WHERE not exists(select * from configWeb where keyname= @keyname);", new { keyname = keyname ?? "", kevalue = kevalue ? "true" : "false", descr = Description ?? "" });
    }
    /// <summary>
    /// Insert-if-absent into any settings table named by 表. bitOnly is NULL when 仅文本 is true,
    /// otherwise 0 when 仅数字 is true and 1 when neither is set.
    /// </summary>
    public void 添加一个设置(string 字段, string 默认值, string 描述, bool 仅数字 = false, bool 仅文本 = false, string 表 = "configWeb", string? connectionString = null)
    {
        QueryScalarWithParams($"INSERT INTO {表} (keyname, kevalue, Descr,bitOnly) SELECT @field,@value,@descr,{(仅文本 ? "null" : (object)(仅数字 ? 0 : 1))} WHERE not exists(select * from {表} where keyname= @field);", new { field = 字段 ?? "", value = 默认值 ?? "", descr = 描述 ?? "" });
    }
    /// <summary>
    /// Overwrites the stored "Ver" value directly, so the next UpdateDB run starts from ver.
    /// </summary>
    public void UpVer(int ver )
    {
        fsql.Update<ConfigWeb>().Set(a => a.kevalue, ver.ToString()).Where(a => a.keyname == "Ver").ExecuteAffrows();
    }
    
    /// <summary>
    /// Returns the first column of the first row as a string. Returns null both when the result is
    /// null and when the statement throws; the exception is only written to the console.
    /// </summary>
    public string QueryScalar(string Sql_str)
    {
        try
        {
            var result = fsql.Ado.ExecuteScalar(Sql_str);
            return result?.ToString();
        }
        catch (Exception ex)
        {
            Console.WriteLine("执行SQL_quiry1出错: " + ex.ToString());
            return null;
        }
    }
    /// <summary>
    /// Parameterized form of QueryScalar with the same null-on-error behaviour; parms supplies the
    /// @-named values.
    /// </summary>
    string QueryScalarWithParams(string Sql_str, object parms)
    {
        try
        {
            var result = fsql.Ado.ExecuteScalar(Sql_str, parms);
            return result?.ToString();
        }
        catch (Exception ex)
        {
            Console.WriteLine("执行SQL_quiry1出错: " + ex.ToString());
            return null;
        }
    }
    /// <summary>
    /// Deletes the config row whose keyname equals the enum value's name.
    /// </summary>
    public void DeleteConfigKey(EnumsRes.ConfigKey keyname)
    {
        fsql.Delete<ConfigWeb>().Where(a => a.keyname == keyname.ToString()).ExecuteAffrows();
    }
    /// <summary>
    /// Chooses an edition label from the code string and returns it with ExpiredDateStr appended.
    /// Codes "101" and "103" ensure ExpiredDateStr plus four bool keys exist, while "102" ensures
    /// only the four bools. Any other code deletes all five keys.
    /// </summary>
    public string checkVer(string km800mile,string ExpiredDateStr)
    {

        switch (km800mile)
        {
            case "101":
                Add(EnumsRes.ConfigKey.ExpiredDateStr, "");
                AddBool(EnumsRes.ConfigKey.SuperEdition, null, false);
                AddBool(EnumsRes.ConfigKey.ProfessionalEdition, null, false);
                AddBool(EnumsRes.ConfigKey.IsthePrivateServer, null, false);
                AddBool(EnumsRes.ConfigKey.ShowPrice, null, false);//显示价格
                 return $"基本版 {ExpiredDateStr}";
            case "102":
                AddBool(EnumsRes.ConfigKey.SuperEdition, null, false);
                AddBool(EnumsRes.ConfigKey.ProfessionalEdition, null, false);
                AddBool(EnumsRes.ConfigKey.IsthePrivateServer, null, false);
                AddBool(EnumsRes.ConfigKey.ShowPrice, null, false);//显示价格
                return $"功能版 {ExpiredDateStr}";
            case "103":
                Add(EnumsRes.ConfigKey.ExpiredDateStr, "");
                AddBool(EnumsRes.ConfigKey.SuperEdition, null, false);
                AddBool(EnumsRes.ConfigKey.ProfessionalEdition, null, false);
                AddBool(EnumsRes.ConfigKey.IsthePrivateServer, null, false);
                AddBool(EnumsRes.ConfigKey.ShowPrice, null,false);//显示价格

                return $"专业版 {ExpiredDateStr}";
            default:
                DeleteConfigKey(EnumsRes.ConfigKey.ExpiredDateStr);
                DeleteConfigKey(EnumsRes.ConfigKey.SuperEdition);
                DeleteConfigKey(EnumsRes.ConfigKey.ProfessionalEdition);
                DeleteConfigKey(EnumsRes.ConfigKey.IsthePrivateServer);
                DeleteConfigKey(EnumsRes.ConfigKey.ShowPrice);//显示价格
                return "个人版";
        }
        
    }
    public long DeleteUser(int ID)
    {
        // ConfigLite rows are identified by EmployeeID.
        return fsql.Delete<ConfigLite>().Where(a => a.EmployeeID == ID).ExecuteAffrows();
    }
    public long AddUser(ConfigLite item)
    {
        return fsql.Insert<ConfigLite>().AppendData(item).ExecuteAffrows();
    }
    public long EditUser(ConfigLite item)
    {
        return fsql.Update<ConfigLite>().SetSource(item).ExecuteAffrows();
    }

    public long UpdateUser(ConfigLite item)
    {
        // Same as EditUser: every column of the row is written from item.
        return fsql.Update<ConfigLite>().SetSource(item).ExecuteAffrows();
    }
    public long UpdateUser(int ID, string UserPW)
    {
        // Changes only the UserPW column of the matching employee.
        return fsql.Update<ConfigLite>().Set(a => a.UserPW , UserPW).Where(a => a.EmployeeID == ID).ExecuteAffrows();
    }
    public ConfigLite GetTop1User()
    {
        // Lowest-EmployeeID user that is not hidden.
        return fsql.Select<ConfigLite>().Where(a => a.User_hide == false).OrderBy(a => a.EmployeeID).First();
    }
    public List<ConfigLite> GetUser()
    {
        return fsql.Select<ConfigLite>().Where(a => a.User_hide == false).OrderBy(a => a.EmployeeID).ToList();
    }
    public List<ConfigNameOnly> GetUserNameOnly()
    {        
        // Same filter and order as GetUser, but loaded through the ConfigNameOnly type.
        return fsql.Select<ConfigNameOnly>().Where(a => a.User_hide == false).OrderBy(a => a.EmployeeID).ToList();
    }
}
