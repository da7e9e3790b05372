/*
 * Loads products from the MySQL database named by the given connection string and returns them as
 * import rows. A FreeSql instance is built for each call, prints every SQL command to the console,
 * and is disposed on return; ToList has already materialized the list by then. Text fields are
 * then re-decoded by Latin1ToGB2312.
 */
using DORVOLIO.Models;
using FreeSql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORVOLIO.Restaurant.Service
{
    public class ExternalDatasService
    {
        public IEnumerable<ProductsImportRes> BritelixProdtctRes(string constr, string IncludeByPropertyName = null)
        {

            using IFreeSql mySqlFsql = new FreeSqlBuilder()
              .UseConnectionString(DataType.MySql, constr, null)
              .UseMonitorCommand(cmd => Console.WriteLine($"\r\n SQL==> \r\n{cmd.CommandText}"))//监听SQL语句
              .UseNoneCommandParameter(true)
              .Build();
            mySqlFsql.Ado.ExecuteNonQuery("set names utf8");

            // The include is applied only when a property name is passed, and every row gets a Tax
            // of 0.1.
            var products = mySqlFsql.Select<DalsaVex.ProductsDalsaVex>()
             .IncludeByPropertyNameIf(IncludeByPropertyName != null, IncludeByPropertyName)
             .OrderBy(a => a.Categories.NombreES)
             .ToList(a => new ProductsImportRes()
             {
                 CategoryName = a.Categories.NombreES,
                 Tax = 0.1f,
             });
            products.ForEach(a =>
            {
                a.ProductName2 = a.ProductName2.Latin1ToGB2312();
                a.CategoryName = a.CategoryName.Latin1ToGB2312();

            });


            return products;

        }
    }
}
