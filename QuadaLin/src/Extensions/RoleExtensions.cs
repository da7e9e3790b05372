/*
 * Checks a user against a comma-separated role list such as "Administrators, Superuser". Spaces
 * and empty entries are ignored, and a null user gives false.
 */
using System.Security.Claims;

namespace AlleRia.Shared;

public static class RoleExtensions
{
    /// <summary>
    /// 用户属于逗号分隔的角色之一
    /// </summary>
    public static bool IsInRoleAny(this ClaimsPrincipal? user, string roles)
        => user != null && roles.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Any(user.IsInRole);
}
