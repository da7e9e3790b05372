using DORVOLIO.Models.Entity;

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
    /// 租户(DSID)的连接字符串及令牌; 没有租户目录时返回空, 由调用方按模板生成
    /// </summary>
    public static Task<(string? connectionString, string? token)> GenConnectionString(string dsid) => Task.FromResult<(string?, string?)>((null, null));

    /// <summary>
    /// 令牌须登记在租户数据库的 Tokens 表且未用完; 否则拒绝
    /// </summary>
    public static bool CheckToken(IFreeSql fsql, string? token)
    {
        if (string.IsNullOrWhiteSpace(token)) return false;
        try
        {
            return fsql.Select<Tokens>().Where(a => a.Token == token && a.IsComplete == false).Count() > 0;
        }
        catch (Exception ex)
        {
            Logs($"令牌验证失败 {ex.Message}", true);
            return false;
        }
    }
}
