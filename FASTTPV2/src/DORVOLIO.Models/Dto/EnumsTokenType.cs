/*
 * Lists the token kinds as fixed integers from 0 to 12; a Tokens record stores one and defaults to
 * value 1.
 */
namespace DORVOLIO.Models.Dto
{
    public enum EnumsTokenType
    {
        登录POS = 0,
        登录POS_管理员 = 1,
        登录后台 = 2,
        登录后台_超级管理员 = 3,
        登录后台_管理员 = 4,
        登录后台_操作员 = 5,
        登录后台_财务 = 6,
        登录后台_客服 = 7,
        登录后台_技术 = 8,
        登录后台_仓库 = 9,
        登录后台_配送 = 10,
        远程查账 = 11,
        远程管理 = 12,
    }
}
