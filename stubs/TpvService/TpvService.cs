// Stand-in for the maker's tenant and licence service (not to be had here). It has no tenant directory, so
// GenConnectionString names no tenant database, and as a licence server stand-in it refuses every token:
// AdminBase's licence check stays in force and users without a DSID claim run as the demo user on the main database.
namespace DORVOLIO.Service;

/// <summary>
/// 日志, 租户数据库与授权令牌
/// </summary>
public static class TpvService
{
    public static void Logs(string msg, bool important = false)
    {
        if (important)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {msg}");
        }
        else
        {
            System.Diagnostics.Debug.WriteLine($"{DateTime.Now:HH:mm:ss} {msg}");
        }
    }

    /// <summary>
    /// 租户(DSID)的连接字符串及令牌; 没有租户目录, 返回空, 由调用方按模板生成
    /// </summary>
    public static Task<(string? connectionString, string? token)> GenConnectionString(string dsid) => Task.FromResult<(string?, string?)>((null, null));

    /// <summary>
    /// 授权服务不可用: 一律拒绝
    /// </summary>
    public static bool CheckToken(IFreeSql fsql, string? token) => false;
}
