/*
 * Builds a connection string from optional parts with built-in fallbacks: server is replaced only
 * when null, while uid, pwd and database are also replaced when blank.
 */
namespace Britelix;

public static class Res
{
    public static string BritelixCon(string server = "localhost", string database = "dalsavextaurant", string uid = "dalsavextodbc", string pwd = null)
        => $"server={(server ?? "localhost")};uid={(string.IsNullOrWhiteSpace(uid) ? "dalsavextodbc" : uid)};pwd={(string.IsNullOrWhiteSpace(pwd) ? "<db-password>" : pwd)};database={(string.IsNullOrWhiteSpace(database) ? "dalsavextaurant" : database)};CharSet=20936;";
}
