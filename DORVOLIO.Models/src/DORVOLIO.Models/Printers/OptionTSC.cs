/*
 * Describes a label printer profile. The top level holds page size, speed, density, sensor and
 * column settings, and one nested layout object per label element: title, name, barcode, price,
 * user code and two footers. Each text element derives from OptionTSCtextBase, which supplies
 * position, font height, rotation, style, underline and face name. Subclasses add their own
 * fields, such as a second line for the name or a rule line for the user code. Property
 * initializers give each profile its own element objects, so these defaults apply whichever
 * constructor runs.
 */
using System.ComponentModel;

namespace DORVOLIO.Models.Printers
{
    public class OptionTSC
    {
        /// <summary>
        /// 条码
        /// </summary>
        public class OptionTSCBarcode
        { 

            /// <summary>
            /// Leaves X, Y, Height and Potation at 0, while Yype, Readable, Narrow and Wide take
            /// their initializer values.
            /// </summary>
            public OptionTSCBarcode() { }


            /// <summary>
            /// Only position and height come from the arguments. The profile default (10, 60, 45)
            /// gives X 10, Y 60 and Height 45, with Yype "128".
            /// </summary>
            public OptionTSCBarcode(int x, int y,int height )
            {
                this.X = x;
                this.Y = y; 
                this.Yype = "128";
                this.Height =height;
                this.Readable = 1;
                this.Potation = 0;
                this.Narrow = 2;
                this.Wide = 2;
            }
            [DisplayName("坐标X")]
            public int X { get; set; }

            [DisplayName("坐标Y")]
            public int Y { get; set; }

            [DisplayName("条码类型,128,QRCODE")]
            public string Yype { get; set; } = "128";
            [DisplayName("条码高度")]
            public int Height { get; set; } 
            [DisplayName("打印条码文本信息")]
            public int Readable { get; set; } = 1;
            [DisplayName("旋转的角度[0]")]
            public int Potation { get; set; }
            [DisplayName("宽窄比例[2]")]
            public int Narrow { get; set; } = 2;
            [DisplayName("宽窄比例[2]")]
            public int Wide { get; set; } = 2; 
        }

        public class OptionTSCtextName : OptionTSCtextBase
        {

            /// <summary>
            /// Position, font height, TscY2 and TscY2Words stay 0, while Fontstyle 2 and the face
            /// name come from the base initializers.
            /// </summary>
            public OptionTSCtextName() { }
            /// <summary>
            /// The profile default (10, 15, 24, 35, 15) gives font height 24, with the first line
            /// at Y 15 and TscY2 35. TscY2Words is 15, the count captioned as truncation
            /// characters.
            /// </summary>
            public OptionTSCtextName(int x, int y,int fontheight,int y2,int y2Words)
            {
                this.X= x;
                this.Y= y;
                this.TscY2 = y2;
                this.TscY2Words=y2Words;
                this.Fontheight = fontheight;
                  this.Rotation =  0 ;
      this.    Fontstyle= 2;
      this.Fontunderline=0;
                      this.  SzFaceName= "黑体";

            }

            [DisplayName("第二行Y坐标")]
            [特性2(Order = 1)]
            public int TscY2 { get; set; }
            [DisplayName("截断字符数")]
            [特性2(Order = 1)]
            public int TscY2Words { get; set; }

        }
        public class OptionTSCtextPrice : OptionTSCtextBase
        {

            /// <summary>
            /// The suffix has an initializer but the prefix does not, so a parameterless
            /// OptionTSCtextPrice has a null prefix. The profile default passes an empty string
            /// instead.
            /// </summary>
            [DisplayName("价格后缀")]
            [特性2(Order =1)]
            public  string TscPriceSuffixChar { get; set; } = "€";


            public OptionTSCtextPrice() { }
            public OptionTSCtextPrice(int x, int y, int fontheight, string PreChar,string SufChar)
            {
                this.X = x;
                this.Y = y;
                this.TscPricePrefixChar = PreChar;
                this.TscPriceSuffixChar = SufChar;
                this.Fontheight = fontheight;
                this.Rotation = 0;
                this.Fontstyle = 2;
                this.Fontunderline = 0;
                this.SzFaceName = "黑体";

            }
            [DisplayName("价格前缀")]
            [特性2(Order = 1)]
            public string TscPricePrefixChar { get; set; }

        }
        public class OptionTSCtextUsercode : OptionTSCtextBase
        {
            public OptionTSCtextUsercode() { }
            /// <summary>
            /// The y2 argument fills LineY2 and h2 fills LineH2, the reverse of the property order.
            /// The default (10, 140, 20, 120, 0) gives LineY2 120 and LineH2 0.
            /// </summary>
            public OptionTSCtextUsercode(int x, int y, int fontheight, int y2, int h2)
            {
                this.X = x;
                this.Y = y;
                this.LineH2 = h2;
                this.LineY2 = y2; 
                this.Fontheight = fontheight;
                this.Rotation = 0;
                this.Fontstyle = 2;
                this.Fontunderline = 0;
                this.SzFaceName = "黑体";

            }
            [DisplayName("横线高度")]
            [特性2(Order = 1)]
            public int LineH2 { get; set; }
            [DisplayName("横线Y")]
            [特性2(Order = 1)]
            public int LineY2 { get; set; }
            /// <summary>
            /// None of these three settings is set by either constructor, so they start as false,
            /// null and false.
            /// </summary>
            [DisplayName("使用固定编号")]
            [特性2(Order = 1)]
            public bool TscUseFixedCodeName { get; set; }
            [DisplayName("固定编号")]
            [特性2(Order = 1)] 
            public string TscTestUsercode { get; set; }

            [DisplayName("打印价格1和价格2")]
            [特性2(Order = 1)]
            public bool BarCodeUseP1andP2 { get; set; }

        }

        public class OptionTSCtext : OptionTSCtextBase
        {

            public OptionTSCtext() { }
            public OptionTSCtext(int x, int y, int fontheight)
            {
                this.X = x;
                this.Y = y;
                this.Fontheight = fontheight;
                this.Rotation = 0;
                this.Fontstyle = 2;
                this.Fontunderline = 0;
                this.SzFaceName = "黑体";

            }

        }

        /// <summary>
        /// Fontstyle and SzFaceName have initializers, so derived parameterless constructors still
        /// get style 2 and the 黑体 face.
        /// </summary>
        public class OptionTSCtextBase
        {
            [DisplayName("坐标X")]
            public int X { get; set; }

            [DisplayName("坐标Y")]
            public int Y { get; set; }

            [DisplayName("字体高度")]
            public int Fontheight { get; set; }

            [DisplayName("旋转的角度")]
            public int Rotation { get; set; }
            [DisplayName("字体类型[2粗体]")]
            public int Fontstyle { get; set; } = 2; 
            [DisplayName("下划线[0]")]
            public int Fontunderline { get; set; } 
            [DisplayName("字体[黑体]")]
            public string SzFaceName { get; set; } = "黑体";

        }

        [DisplayName("标签宽度")]
        public decimal Width { get; set; } = 40;
        [DisplayName("标签高度")]
        public decimal Height { get; set; } = 24;

        [DisplayName("打印速度[4]")]
        public int Speed { get; set; } = 4;
        [DisplayName("字体浓度[7]")]
        public int Density { get; set; } = 7;
        [DisplayName("列数")]
        public int TscColumn { get; set; } = 1;
        [DisplayName("列偏移")]
        public int TscColumnX { get; set; } = 430;
        /// <summary>
        /// TitleItem, Foot1Item and Foot2Item all default to (10, 170) with font height 24, so they
        /// share one position until one of them is changed.
        /// </summary>
        [特性2(子类 = true)]
        [DisplayName("店名")]
        public OptionTSCtext TitleItem { get; set; } = new OptionTSCtext(10, 170, 24);
        [特性2(子类 = true)]
        [DisplayName("品名")]
        public OptionTSCtextName NameItem { get; set; } = new OptionTSCtextName(10, 15, 24, 35, 15);
        /// <summary>
        /// By Y value, the barcode starts at 60 and with height 45 reaches 105. That is below the
        /// name lines at 15 and 35, and above the 140 used by price and user code.
        /// </summary>
        [特性2(子类 = true)]
        [DisplayName("条码")]
        public OptionTSCBarcode BarcodeItem { get; set; } = new  OptionTSCBarcode(10, 60,  45);
        [特性2(子类 = true)]
        [DisplayName("价格")]
        public OptionTSCtextPrice PriceItem { get; set; } = new OptionTSCtextPrice(140, 140, 50,"","€");
        [特性2(子类 = true)]
        [DisplayName("编号")]
        public OptionTSCtextUsercode UsercodeItem { get; set; } = new OptionTSCtextUsercode(10, 140, 20,120,0);
        [特性2(子类 = true)]
        [DisplayName("票脚1")]
        public OptionTSCtext Foot1Item { get; set; } = new OptionTSCtext(10, 170, 24);
        [特性2(子类 = true)]
        [DisplayName("票脚2")]
        public OptionTSCtext Foot2Item { get; set; } = new OptionTSCtext(10, 170, 24);

        [特性2(说明性文字 = true)]
        [DisplayName("打印机设置")]
        public string MarkInfo { get; set; }
        [DisplayName("配置文件名称")]
        public string ProfileName { get; set; }
        [DisplayName("打印机名称")]
        public string TscPrinterName { get; set; }
        /// <summary>
        /// Sensor, Vertical and Offset have no initializers, so they start at 0. The Sensor caption
        /// lists 0 for gap and 1 for black mark.
        /// </summary>
        [DisplayName("间距[0]/黑標[1]")]
        public int Sensor { get; set; }
        [DisplayName("标签间距[0]")]
        public decimal Vertical { get; set; }
        [DisplayName("调整[0]")]
        public decimal Offset { get; set; }
        /// <summary>
        /// TscQrcode is separate from BarcodeItem.Yype, and nothing in this class keeps the two in
        /// step.
        /// </summary>
        [DisplayName("二维码/Code128")]
        public bool TscQrcode { get; set; }


        /// <summary>
        /// Property initializers run before any constructor body. Each constructor therefore starts
        /// from the defaults above and overrides only what it takes. ProfileName is set only
        /// through the string overload or its setter.
        /// </summary>
        public  OptionTSC() { }
        public OptionTSC(string profileName) { this.ProfileName = profileName; }
        public OptionTSC(decimal width, decimal height,int speed,int density, int sensor)
        {
            Width = width;
            Height= height;
            Speed = speed;
            Density=density;
            Sensor = sensor;

        }


    }
}
