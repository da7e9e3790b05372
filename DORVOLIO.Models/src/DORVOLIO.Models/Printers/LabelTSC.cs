/*
 * Holds the text of one label as plain strings, price and quantity included, so the values are
 * printed as given with no number formatting here. The DisplayName attributes hold the Chinese
 * caption for each field.
 */
using System.ComponentModel;

namespace DORVOLIO.Models.Printers
{
    public class LabelTSC
    {

        public LabelTSC() { }
        /// <summary>
        /// Positional callers must follow the parameter order Name, Barcode, Price, Quantity,
        /// Usercode, which differs from the property order below. Title, Remark and both footer
        /// texts are optional and stay null when omitted.
        /// </summary>
        public LabelTSC(string Name, string Barcode, string Price, string Quantity, string Usercode, string Title = null, string Remark = null, string Foot1Item = null, string Foot2Item = null)
        {
            this.Title = Title;
            this.Name = Name;
            this.Barcode = Barcode;
            this.Usercode = Usercode;
            this.Price = Price;
            this.Quantity = Quantity; 
            this.Remark = Remark;
            this.Foot1Item = Foot1Item;
            this.Foot2Item = Foot2Item;
        }
        [DisplayName("店名")]
        public string Title { get; set; }
        [DisplayName("商品名称")]
        public string Name { get; set; }
        [DisplayName("条码")]
        public string Barcode { get; set; }

        [DisplayName("编号")]
        public string Usercode { get; set; }
        [DisplayName("价格")]
        public string Price { get; set; }
        [DisplayName("数量")]
        public string Quantity { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
        [DisplayName("票脚1")]
        public string Foot1Item { get; set; }
        [DisplayName("票脚2")]
        public string Foot2Item { get; set; }


    }


}
