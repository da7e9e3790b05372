/*
 * Gives the restaurant service database access to categories, configuration rows and customer
 * groups, plus a cached key/value view of the configuration that typed getters read from.
 * Configuration rows are loaded into a static JObject by LoadCfgs2Json through loadCfg, and the
 * cfgs property loads it on first use. GetConfig, GetConfigBool and GetConfigInt all read through
 * GetConfigBase. When a stored bool or int cannot be converted, the getters rewrite the database
 * row and merge the corrected text into the cache, so later reads succeed. Cloud printing is
 * created lazily from configuration, and SQL helper methods build schema statements as text for
 * the caller to run.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        /// <summary>
        /// Shared by every Rservice instance. It stays null until InitCloudPrintService finds a
        /// non-blank Demo_Sale setting.
        /// </summary>
        public static DORVOLIO.Services.CloudPrintService CloudPrint;
        /// <summary>
        /// Static cache of keyname to kevalue, shared by all instances. It is filled by loadCfg and
        /// patched in place by the Bool and Int getters.
        /// </summary>
        private static JObject _cfgs;
        /// <summary>
        /// Time of the last cache load; loadCfg compares against it to decide when to reload.
        /// </summary>
        private static DateTime? lasttime = null;
 

        #region GetCategories
        /// <summary>
        /// Runs a COUNT query on every access; the result is not cached.
        /// </summary>
        public long CategorieCount => fsql.Select<DORVOLIO.Models.Restaurant.ResCategories>().Count();

        public List<DORVOLIO.Models.Restaurant.ResCategories> LoadCategories()
        {
            // Both sort keys are applied in the query, so rows come back ordered by print group
            // and category ID instead of table order.
            return fsql.Select<DORVOLIO.Models.Restaurant.ResCategories>().OrderBy(a=>a.PrintGroup).OrderBy(a=>a.CategoryID).ToList();
        }

        public long DeleteCategories(int CategoryID)
        {
            // Returns the number of deleted rows, which is 0 when no category has that ID.
            return fsql.Delete<DORVOLIO.Models.Restaurant.ResCategories>().Where(a => a.CategoryID == CategoryID).ExecuteAffrows();
        }
        public long AddCategories(DORVOLIO.Models.Restaurant.ResCategories item)
        {
            return fsql.Insert(item).ExecuteAffrows();
        }
        public long EditCategories(DORVOLIO.Models.Restaurant.ResCategories item)
        {
            // SetSource locates the row by the entity's primary key and writes all of its columns.
            return fsql.Update<DORVOLIO.Models.Restaurant.ResCategories>().SetSource(item).ExecuteAffrows();
        }
        #endregion

        #region GetConfig
        public async Task InitCloudPrintService()
        {
            // Waits half a second before reading configuration.
            await Task.Delay(500);
            // The service is created only when Demo_Sale is non-blank; otherwise CloudPrint stays
            // null.
            if (!string.IsNullOrWhiteSpace(GetConfig(EnumsRes.ConfigKey.Demo_Sale))) {
                CloudPrint = new DORVOLIO.Services.CloudPrintService(null, GetConfig(EnumsRes.ConfigKey.KMSServer_API));
            }
        }

        /// <summary>
        /// Copies printer and invoice settings from the configuration cache into the static G and S
        /// fields. It must run again after configuration changes for those fields to pick them up.
        /// </summary>
        public void LazyInit()
        {
            G.CFG_Printer = GetConfig(EnumsRes.ConfigKey.T_Printer);
            G.CFG_PrinterCook = GetConfig(EnumsRes.ConfigKey.T_PrinterCook);
            G.CFG_PrinterCookII = GetConfig(EnumsRes.ConfigKey.T_PrinterCookII);
            G.CFG_PrinterBar = GetConfig(EnumsRes.ConfigKey.T_PrinterBar);
            G.CFG_PrinterInvoice = GetConfig(EnumsRes.ConfigKey.T_PrinterInvoice);
            S.EInvoiceCode = GetConfig(EnumsRes.ConfigKey.EInvoiceCode);
            S.TicketBAICode = GetConfig(EnumsRes.ConfigKey.Cloud_TicketBAI);
            S.TicketBAI_API = GetConfig(EnumsRes.ConfigKey.Cloud_TicketBAI_API);
            DORVOLIO.TicketBAI.Service.TicketBAI_API = urlTicketBAI;
        }
        public async Task LazyCloudPrint(string prnData)
        {
            prnData = $"‰prn‰{GetConfig(EnumsRes.ConfigKey.Demo_Sale)}‰{prnData}‰end";//明确字符串发送为打印
            // Creates the service on first use. If Demo_Sale is blank it is still null afterwards
            // and the ?. call below sends nothing.
            if (CloudPrint == null) {
                await InitCloudPrintService();
            }
            CloudPrint?.Lazy打印(prnData);
        }


        #region cfgs
        public JObject cfgs {
            // Loads only while the cache is null. After that this getter never calls loadCfg, so
            // the one-minute expiry applies only to direct loadCfg calls.
            get {
                if (_cfgs == null)
                    loadCfg();
                return _cfgs;
            }
        }

        /// <summary>
        /// With reload set, both fields are cleared, forcing a fresh read. Otherwise it reloads
        /// only when the cache is empty or more than one minute has passed since the last load.
        /// Example: a load at 10:00:00 is reused at 10:00:50 and replaced at 10:01:01.
        /// </summary>
        public JObject loadCfg(bool reload = false)
        {
            if (reload) {
                lasttime = null;
                _cfgs = null;
            }
            lasttime ??= DateTime.Now;
            if (_cfgs == null || DateTime.Now > lasttime.Value.AddMinutes(1)) {
                _cfgs = LoadCfgs2Json();
                lasttime = DateTime.Now;
            }
            return _cfgs;
        }

        /// <summary>
        /// Returns false for null, DBNull, an empty string or any exception. Otherwise it tests
        /// whether the text parses as a double under en-US rules with NumberStyles.Any, so
        /// thousands separators, signs and exponents are accepted. Example: "1,234.5" is true and
        /// "abc" is false.
        /// </summary>
        public static bool IsNumeric(object anyObject)
        {
            try {
                if (anyObject == null || anyObject is DBNull) {
                    return false;
                }

                var anyString = anyObject.ToString();
                if (anyString.Length > 0) {
                    double dummy = 0;

                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US", true);
                    return double.TryParse(anyString, System.Globalization.NumberStyles.Any, culture.NumberFormat, out dummy);
                } else
                    return false;
            } catch (Exception) {
                return false;
            }
        }

        public bool GetConfigBool(EnumsRes.ConfigKey key)
        {
            return GetConfigBool(key.ToString());
        }
        /// <summary>
        /// Returns false when the key is absent.
        /// </summary>
        public bool GetConfigBool(string keyname)
        {
            var tmpValue = GetConfigBase(keyname);
            if (tmpValue != null) {
                bool value;
                try {
                    // Cached values are strings, so this succeeds only for text that converts to
                    // bool, such as "True".
                    value = tmpValue.ToObject<bool>();
                } catch {
                    // Fallback for text that does not convert: "1" becomes true and anything else
                    // false. The result is saved as "True" or "False" in both the database and the
                    // cache, so the next read converts directly.
                    value = tmpValue.ToObject<string>() == "1";
                    SetConfig(keyname, value.ToString());
                    JObject changed = new JObject { new JProperty(keyname, value.ToString()) };
                    _cfgs.Merge(changed);
                }
                return value;
            } else
                return false;
        }

        public int GetConfigInt(EnumsRes.ConfigKey key, int defaultValue = 0)
        {
            return GetConfigInt(key.ToString(), defaultValue, key);
        }
        /// <summary>
        /// Returns defaultValue when the key is absent. Text that is not numeric, or that throws on
        /// conversion to int, goes to ConfigStringToInt, which replaces the stored row.
        /// </summary>
        public int GetConfigInt(string keyname, int defaultValue = 0, EnumsRes.ConfigKey? key = null)
        {
            var tmpValue = GetConfigBase(keyname);
            if (tmpValue != null) {
                if (IsNumeric(tmpValue)) {
                    try {
                        return tmpValue.ToObject<int>();
                    } catch {
                        return ConfigStringToInt(keyname, defaultValue, key, tmpValue);
                    }
                } else {
                    return ConfigStringToInt(keyname, defaultValue, key, tmpValue);
                }
            } else
                return defaultValue;
        }

        public void UpdateConfigInt(EnumsRes.ConfigKey key)
        {
            // Marks the row for this enum key as KeyType Int. The key name is inserted into the
            // SQL text as written.
            var query = $"update configWeb set KeyType={(int)EnumsRes.KeyType.Int} where keyname= '{key}';";
            QueryScalar(query);
        }

        /// <summary>
        /// Stored "false" becomes 0 and any other unconvertible text becomes defaultValue. The row
        /// is deleted and re-added as an int setting, under the enum key when one was given. The
        /// cache is then patched with the new text. Example: "abc" with default 5 returns 5 and
        /// stores "5".
        /// </summary>
        private int ConfigStringToInt(string keyname, int defaultValue, EnumsRes.ConfigKey? key, JToken tmpValue)
        {
            var value = tmpValue.ToString() == "false" ? 0 : defaultValue;//兼容老版本
            DelSetting(keyname);
            if (key == null)
                AddInt(keyname, value, keyname);
            else
                AddInt(key.Value, value);
            JObject changed = new JObject { new JProperty(keyname, value.ToString()) };
            _cfgs.Merge(changed);
            return value;
        }

        public void DelSetting(string keyname)
        {
            // Single quotes in the key are doubled before the name goes into the SQL literal. A
            // null key gives an empty name.
            var query = $"delete from configWeb where keyname= '{keyname?.Replace("'", "''")}';";
            QueryScalar(query);
        }

        public string GetConfig(EnumsRes.ConfigKey key)
        {
            return GetConfig(key.ToString());
        }
        /// <summary>
        /// String.Replace removes every "T_" in the name, not just a leading one, so "T_Printer" is
        /// looked up as "Printer". Returns null when the key is missing.
        /// </summary>
        public JToken GetConfigBase(string keyname)
        {
            keyname = keyname.Replace("T_", "");
            if (cfgs.ContainsKey(keyname)) {
                return cfgs.GetValue(keyname);
            } else
                return null;
        }
        public string GetConfig(string item)
        {
            // A missing key yields "" rather than null.
            return GetConfigBase(item)?.ToObject<string>() ?? "";
        }
        #endregion

        /// <summary>
        /// Rows with an empty Descr, and the two named keys, are never listed. With a search term,
        /// matches in Descr, value or name are sorted by Descr; without one, all rows are sorted by
        /// ID.
        /// </summary>
        public List<DORVOLIO.Models.Entity.ConfigWeb> LoadConfigs(string search = null)
        {
            return fsql.Select<DORVOLIO.Models.Entity.ConfigWeb>()
                    .Where(a => a.Descr != "" && a.keyname != "km800" && a.keyname != "ExpiredDate")
                    .WhereIf(!string.IsNullOrWhiteSpace(search) && search.Length > 0, a => a.Descr.Contains(search) || a.kevalue.Contains(search) || a.keyname.Contains(search))//备份加密后key不能再用地址查找，表也不能
                    .OrderByIf(!string.IsNullOrWhiteSpace(search), a => a.Descr)
                    .OrderByIf(string.IsNullOrWhiteSpace(search), a => a.ID)//按ID排序是为和C#那边一致
                    .ToList();
        }
        public List<DORVOLIO.Models.Entity.ConfigWebApp> LoadConfigsApp(string search = null)
        {
            return fsql.Select<DORVOLIO.Models.Entity.ConfigWebApp>()
                 .Where(a => a.Descr != "" && a.keyname != "km800" && a.keyname != "ExpiredDate")
                 .WhereIf(!string.IsNullOrWhiteSpace(search) && search.Length > 0, a => a.Descr.Contains(search) || a.kevalue.Contains(search) || a.keyname.Contains(search))//备份加密后key不能再用地址查找，表也不能
                 .OrderByIf(!string.IsNullOrWhiteSpace(search), a => a.Descr)
                 .OrderByIf(string.IsNullOrWhiteSpace(search), a => a.ID)//按ID排序是为和C#那边一致
                 .ToList();
        }

        #region AppConfigSearch
        /// <summary>
        /// Filters in memory. With no search text and no category, the same list instance is
        /// returned; otherwise the result is a new list.
        /// </summary>
        public List<DORVOLIO.Models.Entity.ConfigWebApp> ConfigSearch(List<DORVOLIO.Models.Entity.ConfigWebApp> items,
            int? categoryID, string SearchText = null)
        {
            if (string.IsNullOrWhiteSpace(SearchText) && categoryID == null) {
                return items;
            }
            List<DORVOLIO.Models.Entity.ConfigWebApp> results = new List<DORVOLIO.Models.Entity.ConfigWebApp>();
            results.AddRange(items);
            var itemsEnumerator = results.AsEnumerable();
            if (!string.IsNullOrWhiteSpace(SearchText)) {
                // Matches case-insensitively in description, key name or value, treating null
                // fields as empty.
                itemsEnumerator = itemsEnumerator.Where(a => (a.Descr ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.keyname ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.kevalue ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase));
            }
            if (categoryID != null) {
                // The category is compared with the row's KeyType converted to int.
                itemsEnumerator = itemsEnumerator.Where(a => (int)a.KeyType == categoryID);
            }
            return itemsEnumerator.ToList();
        }
        #endregion
        public List<DORVOLIO.Models.Entity.ConfigWebLite> LoadConfigsLite()
        {
            return fsql.Select<DORVOLIO.Models.Entity.ConfigWebLite>().ToList();
        }
        /// <summary>
        /// Builds the cache object with one string property per row. JObject.Add throws if two rows
        /// share a keyname.
        /// </summary>
        public JObject LoadCfgs2Json()
        {
            var items = LoadConfigsLite();

            var configs = new JObject();
            foreach (var config in items) {
                configs.Add(new JProperty(config.keyname, config.kevalue));
            }
            return configs;

        }
        public long DeleteConfig(int ID)
        {
            return fsql.Delete<DORVOLIO.Models.Entity.ConfigWeb>().Where(a => a.ID == ID).ExecuteAffrows();
        }
        public long AddConfig(DORVOLIO.Models.Entity.ConfigWeb item)
        {
            return fsql.Insert(item).ExecuteAffrows();
        }
        public long EditConfig(DORVOLIO.Models.Entity.ConfigWeb item)
        {
            return fsql.Update<DORVOLIO.Models.Entity.ConfigWeb>().SetSource(item).ExecuteAffrows();
        }
        public long UpdateConfig(DORVOLIO.Models.Entity.ConfigWeb item)
        {
            // Writes only the kevalue column of the row whose primary key matches the item.
            return fsql.Update<DORVOLIO.Models.Entity.ConfigWeb>().SetSource(item).UpdateColumns(a => a.kevalue).ExecuteAffrows();
        }

        /// <summary>
        /// Writes the database only; the static cache keeps its old value until it is next
        /// reloaded.
        /// </summary>
        public long UpdateConfig(string keyname, string kevalue)
        {
            return fsql.Update<DORVOLIO.Models.Entity.ConfigWeb>().Set(a => a.kevalue, kevalue).Where(a => a.keyname == keyname).ExecuteAffrows();
        }

        /// <summary>
        /// Reads the database directly, bypassing the cache. Returns null when the key is absent,
        /// unlike GetConfig, which returns "".
        /// </summary>
        public string GetConfigFromkeyname(string keyname)
        {
            var query = fsql.Select<DORVOLIO.Models.Entity.ConfigWebLite>().Where(a => a.keyname == keyname).Take(1).ToList(a => a.kevalue);
            if (!query.Any()) return null;
            return query.First();
        }

        /// <summary>
        /// Returns the number of rows changed, 0 when the key does not exist. The cache is not
        /// updated here.
        /// </summary>
        public int SetConfig(string keyname, string kevalue)
        {
            return fsql.Update<DORVOLIO.Models.Entity.ConfigWebLite>().Set(a => a.kevalue, kevalue).Where(a => a.keyname == keyname).ExecuteAffrows();
        }
        public int SetConfig(EnumsRes.ConfigKey key, string kevalue)
        {
            return SetConfig(key.ToString(), kevalue);
        }
        public string 添加默认值(string tablename, string columnsName, string defaultValue)
        {
            return TableColumnSetDefaultValue(tablename, columnsName, defaultValue);
        }
        /// <summary>
        /// Returns SQL text without running it. On databases other than SQL Server it fills
        /// existing NULLs with the value. On SQL Server it adds a DEFAULT constraint only if the
        /// column has none, stripping square brackets from the table name for the sysobjects
        /// lookup.
        /// </summary>
        public string TableColumnSetDefaultValue(string tablename, string columnsName, string defaultValue)
        {
            return fsql.Ado.DataType != FreeSql.DataType.SqlServer ? $"UPDATE {tablename} SET {columnsName} = '{defaultValue}' WHERE {columnsName} IS NULL" : @$"IF NOT EXISTS (SELECT name FROM sysobjects WHERE id = ( SELECT syscolumns.cdefault FROM sysobjects 
                    INNER JOIN syscolumns ON sysobjects.Id = syscolumns.Id
                        WHERE sysobjects.name = N'{tablename.TrimStart('[').TrimEnd(']')}' AND syscolumns.name = N'{columnsName}' ) )
                     ALTER TABLE {tablename}  ADD  DEFAULT (('{defaultValue}')) FOR[{columnsName}];";
        }

        /// <summary>
        /// The default is inserted unquoted, so string literals must include their own quotes.
        /// Example: ("t","c","int","0") gives "ALTER TABLE t  ADD c int DEFAULT 0;".
        /// </summary>
        public string TableAddColumn(string tablename, string columnsName, string datatype, string defaultValue = "")
        {
            return @$"ALTER TABLE {tablename}  ADD {columnsName} {datatype} {(string.IsNullOrEmpty(defaultValue) ? "" : "DEFAULT " + defaultValue)};";
        }

        #endregion
        #region 约定密码
        public static string PP2012 => DecryptByAES("");
        public static string PP2011 => DecryptByAES("");
        public static string PP2000 => DecryptByAES("");
        /// <summary>
        /// Blank input is returned as given. Otherwise the text is Base64-decoded and decrypted
        /// with AES-CBC and PKCS7 padding, using the UTF-8 bytes of Decrypt_Key and Decrypt_AES_IV
        /// as key and IV, which must match valid AES sizes. The plaintext is then read back as
        /// text. Invalid Base64 or a padding mismatch throws.
        /// </summary>
        public static string DecryptByAES(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return input;
            byte[] cipherText = Convert.FromBase64String(input);
            using (Aes aesAlg = Aes.Create()) {
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;
                aesAlg.FeedbackSize = 128;
                aesAlg.Key = Encoding.UTF8.GetBytes(Decrypt_Key);
                aesAlg.IV = Encoding.UTF8.GetBytes(Decrypt_AES_IV);

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                using (MemoryStream msDecrypt = new MemoryStream(cipherText)) {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt)) {
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }
        #endregion
        public List<DORVOLIO.Models.Restaurant.CusGroupName> GetCusGroupInit()
        {
            // Excludes groups with an empty name or the name "隐藏", without ordering.
            return fsql.Select<DORVOLIO.Models.Restaurant.CusGroupName>().Where(a => a.CusGroupname != "" && a.CusGroupname != "隐藏").ToList();
        }


        #region CustomerGroup
        /// <summary>
        /// Builds a select for each of three types through AsType. No query is executed and the
        /// results are discarded.
        /// </summary>
        public void Init导航关系()
        {
            fsql.Select<object>().AsType(typeof(DORVOLIO.Models.Restaurant.ResCustomersLite));
            fsql.Select<object>().AsType(typeof(DORVOLIO.Models.Restaurant.ResCustomersDto));
            fsql.Select<object>().AsType(typeof(DORVOLIO.Models.Restaurant.CustomerGroupDto));
        }
        public List<DORVOLIO.Models.Restaurant.CustomerGroupDto> CustomerGroupRefresh(int? PageLimit = null)
        {
            // Joins each customer to its group name and drops empty and "隐藏" names. Each distinct
            // group number, name and price flag becomes one row, ordered by group number.
            var items = fsql.Select<DORVOLIO.Models.Restaurant.ResCustomersLite>()
                .Include(a => a.groupName)
                .Where(a => a.groupName.CusGroupname != "" && a.groupName.CusGroupname != "隐藏")
                .GroupBy(a => new { a.CusGroup, a.groupName.CusGroupname, a.groupName.UsePrice2 })
                .OrderBy(a => a.Key.CusGroup);

            // Limits the number of group rows returned; null returns them all.
            if (PageLimit != null) {
                items = items.Limit(PageLimit.Value);
            }

            // Null group numbers become 0 and null price flags become false.
            var groups = items.ToList(a => new DORVOLIO.Models.Restaurant.CustomerGroupDto() {
                CusGroup = a.Key.CusGroup ?? 0,
                UsePrice2 = a.Key.UsePrice2 ?? false,
                CusGroupname = a.Key.CusGroupname,
            });
            groups.ForEach(a => {
                // Groups using the second price get a "2:" prefix, and a missing name falls back
                // to the group number. Example: group 3 with UsePrice2 and no name shows as "2:3".
                a.CusGroupname = (a.UsePrice2 ? "2:" : "") + (a.CusGroupname ?? a.CusGroup.ToString());
            });
            return groups;
        }
        public List<DORVOLIO.Models.Restaurant.CusGroupName> GetCusGroup()
        {
            return fsql.Select<DORVOLIO.Models.Restaurant.CusGroupName>().OrderBy(a => a.CusGroupID).ToList();
        }

        public long DeleteCusGroupName(int CusGroupID)
        {
            // Removes only the name row; customers still referencing this group ID are untouched.
            return fsql.Delete<DORVOLIO.Models.Restaurant.CusGroupName>().Where(a => a.CusGroupID == CusGroupID).ExecuteAffrows();
        }
        #endregion
    }
}
