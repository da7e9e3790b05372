using BootstrapBlazor.Components;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Dto
{
    /// <summary>
    /// 订单支付类型
    /// </summary>
    public class PayModeBase : DataTableBase
    {
        /// <summary>
        /// These start at zero rather than null, so a new instance shows 0.00 in every column.
        /// Assigning null later is allowed and counts as a change, because null never equals 0.
        /// </summary>
        private decimal? cash = 0;
        private decimal? visa = 0;
        private decimal? payOthers = 0;
        private decimal? bank = 0;

        /// <summary>
        /// 现金
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("现金")]
        public decimal? Cash { get { return cash; } set { if (cash == value) return; cash = value; OnPropertyChanged("Cash"); } }
        /// <summary>
        /// 刷卡
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("刷卡")]
        public decimal? VISA { get { return visa; } set { if (visa == value) return; visa = value; OnPropertyChanged("VISA"); } }
        /// <summary>
        /// 其他
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("其他")]
        public decimal? PayOthers { get { return payOthers; } set { if (payOthers == value) return; payOthers = value; OnPropertyChanged("PayOthers"); } }
        /// <summary>
        /// 银行转账
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("银行转账")]
        public decimal? Bank { get { return bank; } set { if (bank == value) return; bank = value; OnPropertyChanged("Bank"); } }
    }
}
