/*
 * Lists report kinds; with no explicit values, they number from zero in declaration order.
 */
namespace DORVOLIO.Models.Dto
{
	public enum 报表类型
	{
		日报表,
		历史报表,
		历史报表_按日期分开,
		日账,
		月账,
		订单,
	}
}
