/*
 * Turns plain-text product lists into import rows, writes those rows into the product tables
 * through the shared Startup.fsql FreeSql instance, and exports current products in the same row
 * shape. ImportFormText parses lines into ProductsImportRes rows, grouping each row under the
 * latest category header. ImportProducts removes duplicate rows, stages them in a temporary table,
 * and joins that table against existing products. It then makes sure every category exists before
 * any CategoryID is looked up, and updates or inserts products one row at a time or in one bulk
 * copy. The helpers share the counters and message strings, which ImportProducts resets at the
 * start of every run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FreeSql;
using FreeSql.DataAnnotations;
using DORVOLIO.Models;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using System.Net.Http;

namespace DORVOLIO.Services;


// 数据 导入 导出
public class ImportExportServiceT<TModel> where TModel : class,new()
{
    public string 多点数据选定 { get; set; }

    [DisplayName("更新")]
    public bool ForceUpdate { get; set; }

    [DisplayName("颜色")]
    public bool ForceUpdateColor { get; set; }

    [DisplayName("强制清空原始数据")]
    public bool ForceClean { get; set; }

    /// <summary>
    /// When true, ImportProducts uses the bulk-copy update and insert paths instead of writing one
    /// row at a time.
    /// </summary>
    [DisplayName("BulkCopy 批量快速添加/修改")]
    public bool BulkCopy { get; set; } = true;

    /// <summary>
    /// When datas is not null it is used and filePath is never read. Each line becomes a product
    /// row (three or more tab fields) or a category header (one field). Two-field lines are
    /// dropped. Returns null rather than an empty list when no product row was parsed.
    /// </summary>
    public IEnumerable<ProductsImportRes> ImportFormText(string filePath, string[] datas)
    {
        //'.'替换成'\t'(针对#格式) 

        string[] lines = datas ?? File.ReadAllLines(filePath);
        var list = new List<ProductsImportRes>();
        var lastCategory = "";
        // 处理每一行数据
        foreach (var line in lines)
        {
            try
            {
                var text = line;
                // Lines that use dots instead of tabs get tabs inserted here, so that the split
                // below yields code, name and price.
                if (text.IndexOf('.') > -1 && text.IndexOf('\t') == -1)
                {
                    // A dot within the first four characters is taken to end the code: "12.Soup
                    // 8.50" becomes "12\tSoup 8.50".
                    if (text.IndexOf('.') < 4)
                    {
                        text = text.Substring(0, text.IndexOf('.')) + "\t" + text.Substring(text.IndexOf('.') + 1);
                    }
                    // The last dot must have at least two characters after it, as in "8.50",
                    // before a price split is tried.
                    if (text.LastIndexOf('.') > -1 && text.LastIndexOf('.') < text.Length - 2)
                    {
                        // Tries the tails that start 4, 3, 2 and then 1 characters before the last
                        // dot, and puts a tab before the first one IsNum accepts. For "...Soup
                        // 8.50", if IsNum accepts "8.50" at i=1, the name and price become
                        // separate fields. A start before index 0 throws, and the catch below
                        // skips the line.
                        for (int i = 4; i > 0; i--)
                        {
                            if (text.Substring(text.LastIndexOf('.') - i).IsNum( ))
                            {
                                text = text.Substring(0, text.LastIndexOf('.') - i) + "\t" + text.Substring(text.LastIndexOf('.') - i);
                                break;
                            }
                        }
                    }
                }
                var fields = text.Split('\t');

                if (fields.Length > 2)
                {
                    // BarCode and UserCode both take the first field, because plain text carries
                    // only one code per product.
                    var row = new ProductsImportRes { BarCode = fields[0], UserCode = fields[0], ProductName = fields[1].TrimEnd('.') };
                    if (fields[2].IsNum( ))
                    {
                        row.UnitPrice = fields[2].ToDecimal( );
                    }
                    // 添加一行数据
                    row.CategoryName = lastCategory;
                    list.Add(row);
                }
                else if (fields.Length == 1) // 如果是长度1，那么type 0 是 类别
                {
                    // A header such as "Drinks:" or "Drinks." is stored without its trailing dot
                    // or colon and applies to every following row until the next header.
                    lastCategory = text.TrimEnd('.').TrimEnd(':');
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        if (list.Any( ))
        {
            return list;
        }
        return null;
    }
    
    /// <summary>
    /// Added, updated, failed and already-existing counts. ImportProducts returns them in this
    /// order, and the helpers below add to them.
    /// </summary>
    public int counts { get; set; } = 0;
    public int modifycounts { get; set; } = 0;
    public int faildcounts { get; set; } = 0;
    public int oldcounts { get; set; } = 0;

    /// <summary>
    /// Progress text and the last error text. A later failure overwrites an earlier error message.
    /// </summary>
    public string ImportProductsMessage { get; set; }
    public string ImportProductsErrorMessage { get; set; }
    /// <summary>
    /// Returns [added, updated, failed, existing]. The fourth value is reported as 0 when existing
    /// products are overwritten. An exception stops the run but still returns the counts gathered
    /// up to that point.
    /// </summary>
    public async Task<List<int>> ImportProducts(IEnumerable<ProductsImportRes> items, bool 覆盖旧资料 = false, bool 清空旧资料 = false, bool 覆盖颜色 = false)
    {
        //添加、更新、失败、已存在

        counts = 0;
        modifycounts = 0;
        faildcounts = 0;
        oldcounts = 0;//防止重复导入

        try
        {
            if (items == null || !items.Any( ))
            {
                return new List<int> {0,0,0,0};
            }

            // 重复的条码只保留第一个
            items = items.GroupBy(a => a.BarCode).Select(a => a.First( ));
            items = items.GroupBy(a => a.UserCode).Select(a => a.First( ));

            if (items.Where(a => string.IsNullOrWhiteSpace(a.BarCode)).Any( ))
            {
                // A blank BarCode falls back to the UserCode, so that the join and the inserts
                // below still have a code to match on.
                foreach (var item in items.Where(a => string.IsNullOrWhiteSpace(a.BarCode)))
                {
                    item.BarCode = item.UserCode;
                }
            }

            if (items.Where(a => !string.IsNullOrWhiteSpace(a.BarCode)).Select(a => a.BarCode).ToList( ) == null || !items.Any( ))
            {
                return new List<int> {0,0,0,0};
            }

            if (清空旧资料)
            {
                // The backup table is dropped first, and a failure such as the table not existing
                // is ignored. The copy is then made before the product rows are deleted.
                try { Startup.fsql.Ado.ExecuteNonQuery("DROP TABLE " + nameof(ProductsImportRes) + "_Bak"); } catch { }
                Startup.fsql.Ado.ExecuteNonQuery($"CREATE TABLE {nameof(ProductsImportRes)}_Bak AS SELECT * FROM Products");
                // 清空现存所有数据
                Startup.fsql.Delete<ResProducts>().Where("1=1").ExecuteAffrows();
            }

            // A GUID in "N" format gives each run its own staging table name, so parallel imports
            // do not share staged rows.
            var tempTable = $"{nameof(ProductsImportRes)}_{Guid.NewGuid( ):N}";
            Startup.fsql.CodeFirst.SyncStructure(typeof(ProductsImportRes), tempTable, false);
            await
            Startup.fsql.Insert<ProductsImportRes>().AsTable(tempTable).AppendData(items).ExecuteSqlBulkCopyAsync( );

            ImportProductsMessage = "对比现存商品";

            // An existing product matches an import row when its BarCode equals either the row's
            // BarCode or its UserCode. AsTable points the ProductsImportRes side of the join at
            // the staging table.
            var existProducts = Startup.fsql.Select<ProductsBaseImport>( )
                                          .InnerJoin(a => a.BarCode == a.ProductsResImports.BarCode || a.BarCode == a.ProductsResImports.UserCode)
                                          .AsTable(( type, oldname ) => type == typeof(ProductsImportRes) ? tempTable : oldname)
                                          .CommandTimeout(120)
                                          .ToList( );
            ImportProductsMessage = "已对比现存商品";
            oldcounts = existProducts.Count;

            // 搜索现存类别和新类别
            var importCategories = items.Where(a => !string.IsNullOrWhiteSpace(a.CategoryName)).GroupBy(a => a.CategoryName).Select(a => new ResCategoriesDto { CategoryName = a.Key }).ToList( );
            // Missing categories must be inserted before the reload below, so that new rows can
            // find their CategoryID.
            处理类别(importCategories);

            ImportProductsMessage = "已处理类别";
            var categories = Startup.fsql.Select<ResCategoriesDto>( ).ToList( );

            if (覆盖旧资料)
            {
                if (BulkCopy) { await 更新商品_BulkCopy(items, Startup.fsql, existProducts, categories, 覆盖颜色); }
                else { 更新商品(items, Startup.fsql, existProducts, categories, 覆盖颜色); };

                ImportProductsMessage = "已处更新存在商品";
            }

            // Insertion runs in both modes. Its filters skip products found in existProducts, so
            // overwritten products are not added again.
            if (BulkCopy) { 添加新商品_BulkCopy(items, Startup.fsql, existProducts, categories); }
            else { 添加新商品(items, Startup.fsql, existProducts.Select(a => a.BarCode).ToList( ), categories); };

            ImportProductsMessage = "已添加新商品";

            ImportProductsMessage = "同步商品备注到颜色分类表";

            // This clears the staging table's rows but does not drop the table.
            Startup.fsql.Delete<ProductsImportRes>().AsTable(tempTable)
            .Where(a => true).ExecuteAffrows( );

            ImportProductsMessage = "批量添加商品资料完成!";
        }
        catch (Exception ex)
        {
            ImportProductsErrorMessage = "批量添加商品资料出错:" + ex.Message;
        }

        List<int> result = new List<int> { counts, modifycounts, faildcounts, 覆盖旧资料 ? 0 : oldcounts };
        Console.WriteLine($"提示: 操作成功,添加 {result[0]} , \n 更新 {result[1]}, \n 失败 {result[2]},{(result[3] > 0 ? $"\n已存在不重复添加 {result[3]}" : "")}");
        return result;
    }

    /// <summary>
    /// Inserts each row whose BarCode is not among the existing BarCodes, one statement per row.
    /// Each failure adds one to faildcounts and overwrites the error message.
    /// </summary>
    private void 添加新商品(IEnumerable<ProductsImportRes> items, IFreeSql fsql, List<string> existDatas, List<ResCategoriesDto> categories)
    {
        if (items == null || !items.Any( ))
        {
            return;
        }

        foreach (var item in items.Where(a => !existDatas.Contains(a.BarCode)))
        {
            try
            {
                var product = new ResProducts
                {
                    BarCode = item.BarCode,
                    UserCode = item.UserCode,
                    ProductName = item.ProductName,
                    UnitPrice = item.UnitPrice,
                    UnitPrice2 = item.UnitPrice2,
                    Discount = item.Discount,
                    Tax = item.Tax
                };
                if (!string.IsNullOrWhiteSpace(item.CategoryName))
                {
                    // FirstOrDefault leaves CategoryID at its default value when no category has
                    // exactly this name.
                    product.CategoryID = categories.Where(a => a.CategoryName.Equals(item.CategoryName)).Select(a => a.CategoryID).FirstOrDefault( );
                }

                try
                {
                    counts += fsql.Insert<ResProducts>( ).AppendData(product).ExecuteAffrows( );
                }
                catch (Exception e)
                {
                    ImportProductsErrorMessage = "添加新商品:" + e.Message;
                    faildcounts += 1;
                }
            }
            catch (Exception ex)
            {
                ImportProductsErrorMessage = "添加新商品:" + ex.Message;
                faildcounts += 1;
            }
        }
    }

    /// <summary>
    /// Collects every row that shares neither code with any existing product and writes them all in
    /// one bulk copy. Because of that, the whole batch is counted as added, or the whole batch as
    /// failed.
    /// </summary>
    private void 添加新商品_BulkCopy(IEnumerable<ProductsImportRes> items, IFreeSql fsql, List<ProductsBaseImport> existProducts, List<ResCategoriesDto> categories)
    {
        if (items == null || !items.Any( ))
        {
            return;
        }

        var newProducts = new List<ResProducts>( );
        var existBarCodes = existProducts.Select(a => a.BarCode).ToList( );
        var existUserCodes = existProducts.Select(a => a.UserCode).ToList( );

        ImportProductsMessage = "添加新商品预处理";
        // All four BarCode/UserCode combinations are checked, matching the OR condition used in
        // the join that built existProducts.
        foreach (var item in items.Where(a => !existBarCodes.Contains(a.BarCode) && !existBarCodes.Contains(a.UserCode) && !existUserCodes.Contains(a.BarCode) && !existUserCodes.Contains(a.UserCode)))
        {
            添加到集合(ref newProducts, categories, item);
        }

        ImportProductsMessage = "添加新商品处理中";
        try
        {
            fsql.Insert<ResProducts>( ).AppendData(newProducts).ExecuteSqlBulkCopy( );

            counts += newProducts.Count;
            ImportProductsMessage = "添加完成";
        }
        catch (Exception e)
        {
            ImportProductsErrorMessage = "添加出错" + e.Message;
            faildcounts += newProducts.Count;
        }
    }

    /// <summary>
    /// Builds one ResProducts from an import row and appends it. A failure while building counts as
    /// one failed row, and the other rows are still added.
    /// </summary>
    private void 添加到集合(ref List<ResProducts> newProducts, List<ResCategoriesDto> categories, ProductsImportRes item)
    {
        try
        {
            var product = new ResProducts
            {
                BarCode = item.BarCode,
                UserCode = item.UserCode,
                ProductName = item.ProductName,
                UnitPrice = item.UnitPrice,
                UnitPrice2 = item.UnitPrice2,
                Discount = item.Discount,
                Tax = item.Tax
            };
            if (!string.IsNullOrWhiteSpace(item.CategoryName))
            {
                product.CategoryID = categories.Where(a => a.CategoryName.Equals(item.CategoryName)).Select(a => a.CategoryID).FirstOrDefault( );
            }
            newProducts.Add(product);
        }
        catch (Exception e)
        {
            ImportProductsMessage = "添加到集合出错" + e.Message;
            faildcounts += 1;
        }
    }

    /// <summary>
    /// Updates only import rows whose BarCode equals an existing BarCode. Existing products matched
    /// only through UserCode stay unchanged.
    /// </summary>
    private void 更新商品(IEnumerable<ProductsImportRes> items, IFreeSql fsql, List<ProductsBaseImport> existDatas, List<ResCategoriesDto> categories, bool 覆盖颜色)
    {
        if (items == null || !items.Any( ) || existDatas == null || !existDatas.Any( ))
        {
            return;
        }
        foreach (var item in items.Where(a => existDatas.Select(b => b.BarCode).ToList( ).Contains(a.BarCode)))
        {
            try
            {
                // product is one of the entities loaded by the join, and it is changed in place
                // before being used as the update source.
                var product = existDatas.Where(a => a.BarCode.Equals(item.BarCode)).FirstOrDefault( );
                product.UserCode = item.UserCode;
                product.ProductName = item.ProductName;
                product.PricePurchase = item.PricePurchase;
                product.UnitPrice = item.UnitPrice;
                product.UnitPrice2 = item.UnitPrice2;
                product.Discount = item.Discount;
                product.Tax = item.Tax;

                if (!string.IsNullOrWhiteSpace(item.CategoryName))
                {
                    product.CategoryID = categories.Where(a => a.CategoryName.Equals(item.CategoryName)).Select(a => a.CategoryID).FirstOrDefault( );
                }

                try
                {
                    // 没开启事务
                    fsql.Update<ProductsBaseImport>( ).SetSource(product).ExecuteAffrows( );
                    modifycounts += 1;
                }
                catch (Exception e)
                {
                    ImportProductsErrorMessage = ("更新商品:" + e.Message);
                    faildcounts += 1;
                }

                // The SpecList rows are deleted even when the update above failed.
                if (覆盖颜色)
                {
                    // 颜色分类也需要更新...
                    fsql.Delete<SpecList>( ).Where(a => a.ProductID == product.ProductID).ExecuteAffrows( );
                }
            }
            catch (Exception e)
            {
                ImportProductsErrorMessage = ("更新商品:" + e.Message);
                faildcounts += 1;
            }
        }
    }

    /// <summary>
    /// Starts 更新商品集合 for every import row and waits for all of them, then writes every changed
    /// entity in one bulk update.
    /// </summary>
    private async Task 更新商品_BulkCopy(IEnumerable<ProductsImportRes> items, IFreeSql fsql, List<ProductsBaseImport> existDatas, List<ResCategoriesDto> categories, bool 覆盖颜色)
    {
        if (items == null || !items.Any( ) || existDatas == null || !existDatas.Any( ))
        {
            return;
        }
        var updateDatas = new List<ProductsBaseImport>( );

        var myTaskList = new List<Task>( );
        items.ToList( ).ForEach(item =>
        {
            // Each call changes its product and adds it to updateDatas before its first await, so
            // only the SpecList deletes can overlap.
            myTaskList.Add(更新商品集合(updateDatas, existDatas, item, categories, fsql, 覆盖颜色));
        });
        await Task.WhenAll(myTaskList);

        try
        {
            fsql.Update<ProductsBaseImport>().SetSource(updateDatas).ExecuteSqlBulkCopy( );
            modifycounts += updateDatas.Count;
            ImportProductsMessage = "更新完成";

        }
        catch (Exception e)
        {
            ImportProductsMessage = "更新出错" + e.Message;
            faildcounts += updateDatas.Count;
        }
    }

    /// <summary>
    /// Copies the import fields onto the matching existing entity and adds it to updateDatas. Rows
    /// with no BarCode match return without counting.
    /// </summary>
    private async Task 更新商品集合(List<ProductsBaseImport> updateDatas, List<ProductsBaseImport> existDatas, ProductsImportRes item, List<ResCategoriesDto> categories, IFreeSql fsql, bool 覆盖颜色)
    {
        try
        {
            var product = existDatas.Where(a => a.BarCode == item.BarCode).FirstOrDefault( );
            if (product == null)
            {
                return;
            }
            product.UserCode = item.UserCode;
            product.ProductName = item.ProductName;
            product.PricePurchase = item.PricePurchase;
            product.UnitPrice = item.UnitPrice;
            product.UnitPrice2 = item.UnitPrice2;
            product.Discount = item.Discount;
            product.Tax = item.Tax;
            // ProductName3 is set to today's date in the "yyyy-MM-dd" format on every bulk-updated
            // product. The one-row-at-a-time path does not do this.
            product.ProductName3 = DateTime.Now.ToString("yyyy-MM-dd");
            if (!string.IsNullOrWhiteSpace(item.CategoryName))
            {
                product.CategoryID = categories.Where(a => a.CategoryName.Equals(item.CategoryName)).Select(a => a.CategoryID).FirstOrDefault( );
            }

            updateDatas.Add(product);
            if (覆盖颜色) { await fsql.Delete<SpecList>( ).Where(a => a.ProductID == product.ProductID).ExecuteAffrowsAsync( ); }
        }
        catch (Exception e)
        {
            faildcounts += 1;
            ImportProductsMessage = "添加修改商品集出错" + e.Message;
        }
    }

    /// <summary>
    /// 先检测是否存在
    /// </summary>
    /// <param name="categories"></param>
    public void 处理类别(List<ResCategoriesDto> categories)
    {
        // Removes repeated names, queries which ones already exist, and inserts only the rest.
        // Name comparison uses string.Equals, so "Drinks" and "drinks" count as different
        // categories.
        if (categories == null || !categories.Any( ))
        {
            return;
        }
        var names = categories.GroupBy(a => a.CategoryName).Select(a=>a.Key).ToList();

        var repo = Startup.fsql.GetRepository<ResCategoriesDto>( );

        var exist = repo.Where(a => names.Contains(a.CategoryName)).ToList();
        var missing = names.Where(p => !exist.Any(x => x.CategoryName.Equals(p)));
        var newCategories = new List<ResCategoriesDto>();
        foreach (var item in missing)
        {
            newCategories.Add(new ResCategoriesDto { CategoryName = item });
        }
        repo.Insert(newCategories);
    }

    /// <summary>
    /// Reads every product with a 120-second timeout and maps it to the import row shape, with
    /// PricePurchase and UnitsInStock set to 0. The category name comes from the resCategories
    /// navigation.
    /// </summary>
    public List<ProductsImportRes> ExportProducts( )
    {
        return Startup.fsql.Select<ResProducts>( ).CommandTimeout(120).ToList(a => new ProductsImportRes
        {
            UserCode = a.UserCode,
            BarCode = a.BarCode,
            ProductName = a.ProductName,
            PricePurchase = 0,
            UnitPrice = a.UnitPrice,
            Discount = a.Discount,
            UnitsInStock = 0,
            CategoryName = a.resCategories.CategoryName,
            Remark = a.Remark,
            ProductName2 = a.ProductName2,
            UnitPrice2 = a.UnitPrice2,
            Tax = a.Tax
        });
    }
}
