using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.ComponentModel;
using DORVOLIO.Models.Dto;
using System.IO;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// Process-wide settings singleton. Values live in a JSON file next to the executable, and
    /// every property change that alters a value rewrites the whole file.
    /// </summary>
    public class GlobalSettings : DataTableBase
    {


        /// <summary>
        /// The file has an .ini extension, but SaveSettings writes it as JSON and Create reads it
        /// back with JsonConvert.
        /// </summary>
        static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeRes2019.exe.ini");
        static GlobalSettings instance;

        /// <summary>
        /// Only the first call, while no instance exists yet, reads the file. On later calls the
        /// filename argument is ignored and the cached instance is returned.
        /// </summary>
        public static GlobalSettings Create(string filename = null, [CallerMemberName] string propertyName = "")
        {
            if (instance == null)
            {
                // A supplied filename replaces the static path, so every later save also goes to
                // that file.
                FileName = filename ?? FileName;
                if (File.Exists(FileName))
                {
                    var json = File.ReadAllText(FileName);
                    // An empty or whitespace-only file is treated like a missing one: defaults are
                    // built below and written over it.
                    if (!string.IsNullOrWhiteSpace(json))
                    {
                        // Json.NET runs the field initializers first and then the property
                        // setters, so keys absent from the file keep their defaults. The setters'
                        // change events do not save here because instance is still null until this
                        // assignment.
                        instance = JsonConvert.DeserializeObject<GlobalSettings>(json);
                    }
                }
            }

            // Reached when the file is missing or blank, or when deserialization yields null.
            if (instance == null)
            {
                instance = new GlobalSettings();
                // instance must be assigned before this call because SaveSettings serializes the
                // static instance, not this object. The task is not awaited, so the file may still
                // be being written when Create returns.
                instance.SaveSettings();
            }
            return instance;
        }

        /// <param name="propertyName">The property name.</param>
        /// <param name="before">      The before.</param>
        /// <param name="after">       The after.</param>
        public virtual void OnPropertyChanged(string propertyName,  object before, object after)
        {
            // A null before value always saves; otherwise a save happens only when the value
            // actually differs. The setters already return early on equal values, so this is a
            // second guard.
            if (before == null) AutoSave();
            else if (!before.Equals(after))
            {
                AutoSave();
            }
        }
        /// <param name="propertyName">(Optional) The property name.</param>
        public void AutoSave([CallerMemberName] string propertyName = "")
        {
            // Saves are skipped while no singleton has been published. This covers every setter
            // call made during deserialization in Create.
            if (instance != null)
            {
                // SaveSettings always writes the singleton. A change made on any other
                // GlobalSettings object writes the singleton's values, not that object's.
                SaveSettings();
            }
        }


        /// <summary>
        /// This value is stored in the file like any other setting. The file location comes only
        /// from the static FileName.
        /// </summary>
        string _FilePath;
        /// <value>The file path.</value>
        public string FilePath { get => _FilePath; set { if (_FilePath == value) return; var before = FilePath; _FilePath = value; var after = FilePath; OnPropertyChanged(nameof(FilePath), before, after); } }




        /// <summary>
        /// These flags are static, so saves from every GlobalSettings object share one in-progress
        /// state.
        /// </summary>
        static bool saveBusy, saveAgain;
        public async Task SaveSettings()
        {
            // A save requested while a write is running only marks saveAgain. Any number of such
            // requests during one write produce a single follow-up write.
            if (saveBusy) { saveAgain = true; return; }
            saveBusy = true;
            // Cleared before writing, so only requests that arrive during this write trigger the
            // follow-up.
            saveAgain = false;
            try
            {
                await Task.Run(() =>
                {
                    // Serialization reads instance when the background task runs, so it picks up
                    // every value set up to that moment.
                    var json = JsonConvert.SerializeObject(instance);
                    File.WriteAllText(FileName, json);
                });
            }
            finally
            {
                // Resets the busy flag even if the write throws. In that case the exception leaves
                // this method and the follow-up save below does not run.
                saveBusy = false;
            }
            // The follow-up serializes the latest values. Recursion continues only while new
            // changes keep arriving during each write.
            if (saveAgain) await SaveSettings();
        }


        /// <summary>
        /// Every property below follows one pattern. The setter returns on an equal value;
        /// otherwise it stores the value and calls OnPropertyChanged, which rewrites the file. The
        /// field initializer is the default used when the file lacks the key.
        /// </summary>
        int _Ver;
        /// <summary>Gets or sets the ver.</summary>
        /// <value>The ver.</value>
        public int Ver { get => _Ver; set { if (_Ver == value) return; var before = Ver; _Ver = value; var after = Ver; OnPropertyChanged(nameof(Ver), before, after); } }

        /// <summary>
        /// For string properties the first non-null assignment always saves, because before is
        /// null.
        /// </summary>
        string _db;
        /// <summary>Gets or sets the database.</summary>
        /// <value>The database.</value>
        public string db { get => _db; set { if (_db == value) return; var before = db; _db = value; var after = db; OnPropertyChanged(nameof(db), before, after); } }
        string _Language;
        /// <summary>Gets or sets the language.</summary>
        /// <value>The language.</value>
        public string Language { get => _Language; set { if (_Language == value) return; var before = Language; _Language = value; var after = Language; OnPropertyChanged(nameof(Language), before, after); } }


        /// <summary>
        /// The default applies when the file has no value for this key.
        /// </summary>
        int _SplitOrderDistance = 71;
        /// <value> The split order distance.</value>
        public int SplitOrderDistance { get => _SplitOrderDistance; set { if (_SplitOrderDistance == value) return; var before = SplitOrderDistance; _SplitOrderDistance = value; var after = SplitOrderDistance; OnPropertyChanged(nameof(SplitOrderDistance), before, after); } }

        /// <summary>
        /// The default of 100 is kept unless the file holds another value.
        /// </summary>
        int _miniFace = 100;
        /// <summary>Gets or sets the 迷你窗口字体大小.</summary>
        /// <value>The mini face.</value>
        [Save("miniFace")]
        public int miniFace { get => _miniFace; set { if (_miniFace == value) return; var before = miniFace; _miniFace = value; var after = miniFace; OnPropertyChanged(nameof(miniFace), before, after); } }

        bool _AutoStartPrintServer;
        /// <value> True to automatically start print server.</value>
        public bool AutoStartPrintServer { get => _AutoStartPrintServer; set { if (_AutoStartPrintServer == value) return; var before = AutoStartPrintServer; _AutoStartPrintServer = value; var after = AutoStartPrintServer; OnPropertyChanged(nameof(AutoStartPrintServer), before, after); } }

        /// <summary>
        /// Unlike the other flags here, this one defaults to true.
        /// </summary>
        bool _fullwindow = true;
        /// <summary>Gets or sets a value indicating whether the fullwindow.</summary>
        /// <value>True if fullwindow, false if not.</value>
        public bool fullwindow { get => _fullwindow; set { if (_fullwindow == value) return; var before = fullwindow; _fullwindow = value; var after = fullwindow; OnPropertyChanged(nameof(fullwindow), before, after); } }
        bool _OrderbyBusyDesk;
        /// <summary>Gets or sets a value indicating whether the order by busy desk.</summary>
        /// <value>True if order by busy desk, false if not.</value>
        public bool OrderbyBusyDesk { get => _OrderbyBusyDesk; set { if (_OrderbyBusyDesk == value) return; var before = OrderbyBusyDesk; _OrderbyBusyDesk = value; var after = OrderbyBusyDesk; OnPropertyChanged(nameof(OrderbyBusyDesk), before, after); } }

        bool _AutoKB;
        /// <summary>Gets or sets a value indicating whether the automatic kb.</summary>
        /// <value>True if automatic kb, false if not.</value>
        public bool AutoKB { get => _AutoKB; set { if (_AutoKB == value) return; var before = AutoKB; _AutoKB = value; var after = AutoKB; OnPropertyChanged(nameof(AutoKB), before, after); } }
        bool _prnTicketFootNvLogo;
        /// <summary>Gets or sets a value indicating whether the print ticket foot nv logo.</summary>
        /// <value>True if print ticket foot nv logo, false if not.</value>
        public bool prnTicketFootNvLogo { get => _prnTicketFootNvLogo; set { if (_prnTicketFootNvLogo == value) return; var before = prnTicketFootNvLogo; _prnTicketFootNvLogo = value; var after = prnTicketFootNvLogo; OnPropertyChanged(nameof(prnTicketFootNvLogo), before, after); } }

        bool _UseLocalPrinter;
        /// <summary>Gets or sets a value indicating whether the use local printer.</summary>
        /// <value>True if use local printer, false if not.</value>
        public bool UseLocalPrinter { get => _UseLocalPrinter; set { if (_UseLocalPrinter == value) return; var before = UseLocalPrinter; _UseLocalPrinter = value; var after = UseLocalPrinter; OnPropertyChanged(nameof(UseLocalPrinter), before, after); } }

        string _DirectPrint_Port;
        /// <summary>Gets or sets the direct print port.</summary>
        /// <value>The direct print port.</value>
        public string DirectPrint_Port { get => _DirectPrint_Port; set { if (_DirectPrint_Port == value) return; var before = DirectPrint_Port; _DirectPrint_Port = value; var after = DirectPrint_Port; OnPropertyChanged(nameof(DirectPrint_Port), before, after); } }

        string _cookPrinter;
        /// <summary>Gets or sets the 打印机（厨房）.</summary>
        /// <value>The cook printer.</value>
        public string cookPrinter { get => _cookPrinter; set { if (_cookPrinter == value) return; var before = cookPrinter; _cookPrinter = value; var after = cookPrinter; OnPropertyChanged(nameof(cookPrinter), before, after); } }
        string _cookPrinterII;
        /// <summary>Gets or sets the 打印机（厨房II）.</summary>
        /// <value>The cook printer II.</value>
        public string cookPrinterII { get => _cookPrinterII; set { if (_cookPrinterII == value) return; var before = cookPrinterII; _cookPrinterII = value; var after = cookPrinterII; OnPropertyChanged(nameof(cookPrinterII), before, after); } }
        string _barPrinter;
        /// <summary>Gets or sets the 打印机（吧台）.</summary>
        /// <value>The bar printer.</value>
        public string barPrinter { get => _barPrinter; set { if (_barPrinter == value) return; var before = barPrinter; _barPrinter = value; var after = barPrinter; OnPropertyChanged(nameof(barPrinter), before, after); } }
        string _InvoicePrinter;
        /// <summary>Gets or sets the 打印机（发票）.</summary>
        /// <value>The invoice printer.</value>
        public string InvoicePrinter { get => _InvoicePrinter; set { if (_InvoicePrinter == value) return; var before = InvoicePrinter; _InvoicePrinter = value; var after = InvoicePrinter; OnPropertyChanged(nameof(InvoicePrinter), before, after); } }


        string _colordre;
        /// <summary>Gets or sets the colordre.</summary>
        /// <value>The colordre.</value>
        public string colordre { get => _colordre; set { if (_colordre == value) return; var before = colordre; _colordre = value; var after = colordre; OnPropertyChanged(nameof(colordre), before, after); } }




        /// <summary>
        /// The DisplayName is the label shown for this value. The value itself is written into the
        /// settings file with every other property.
        /// </summary>
        string _EInvoiceCode;
        /// <summary>Gets or sets the 电子发票授权码.</summary>
        /// <value>The e-invoice code.</value>
        [DisplayName("电子发票授权码")]
        public string EInvoiceCode { get => _EInvoiceCode; set { if (_EInvoiceCode == value) return; var before = EInvoiceCode; _EInvoiceCode = value; var after = EInvoiceCode; OnPropertyChanged(nameof(EInvoiceCode), before, after); } }

        string _TicketBAICode;
        /// <summary>Gets or sets the ticketbai 授权码.</summary>
        /// <value>The ticketbai code.</value>
        [DisplayName("TicketBAI授权码")]
        public string TicketBAICode { get => _TicketBAICode; set { if (_TicketBAICode == value) return; var before = TicketBAICode; _TicketBAICode = value; var after = TicketBAICode; OnPropertyChanged(nameof(TicketBAICode), before, after); } }

        /// <summary>
        /// Stored exactly as entered. Nothing here checks its format.
        /// </summary>
        string _TicketBAI_API;
        /// <summary>Gets or sets the 电子发票的API url.</summary>
        /// <value>The ticket bai api.</value>
        [DisplayName("TicketBAI的API地址")]
        public string TicketBAI_API { get => _TicketBAI_API; set { if (_TicketBAI_API == value) return; var before = TicketBAI_API; _TicketBAI_API = value; var after = TicketBAI_API; OnPropertyChanged(nameof(TicketBAI_API), before, after); } }


        string _tscPrinterName;
        /// <summary>Gets or sets the name of the tsc printer.</summary>
        /// <value>The name of the tsc printer.</value>
        public string tscPrinterName { get => _tscPrinterName; set { if (_tscPrinterName == value) return; var before = tscPrinterName; _tscPrinterName = value; var after = tscPrinterName; OnPropertyChanged(nameof(tscPrinterName), before, after); } }
        
        bool _ActiveTscLabel;
        /// <summary>Gets or sets a value indicating whether the active tsc label.</summary>
        /// <value>True if active tsc label, false if not.</value>
        public bool ActiveTscLabel { get => _ActiveTscLabel; set { if (_ActiveTscLabel == value) return; var before = ActiveTscLabel; _ActiveTscLabel = value; var after = ActiveTscLabel; OnPropertyChanged(nameof(ActiveTscLabel), before, after); } }

        bool _tscUseFixedCodeName;
        /// <summary>Gets or sets a value indicating whether the tsc use fixed code name.</summary>
        /// <value>True if tsc use fixed code name, false if not.</value>
        public bool tscUseFixedCodeName { get => _tscUseFixedCodeName; set { if (_tscUseFixedCodeName == value) return; var before = tscUseFixedCodeName; _tscUseFixedCodeName = value; var after = tscUseFixedCodeName; OnPropertyChanged(nameof(tscUseFixedCodeName), before, after); } }
        int _tscX = 10;
        /// <summary>Gets or sets the tsc x.</summary>
        /// <value>The tsc x.</value>
        public int tscX { get => _tscX; set { if (_tscX == value) return; var before = tscX; _tscX = value; var after = tscX; OnPropertyChanged(nameof(tscX), before, after); } }
        int _tscY = 5;
        /// <summary>Gets or sets the tsc y.</summary>
        /// <value>The tsc y coordinate.</value>
        public int tscY { get => _tscY; set { if (_tscY == value) return; var before = tscY; _tscY = value; var after = tscY; OnPropertyChanged(nameof(tscY), before, after); } }
        int _tscW = 40;
        /// <summary>Gets or sets the width of the tsc.</summary>
        /// <value>The width of the tsc.</value>
        public int tscW { get => _tscW; set { if (_tscW == value) return; var before = tscW; _tscW = value; var after = tscW; OnPropertyChanged(nameof(tscW), before, after); } }
        int _tscH = 24;
        /// <summary>Gets or sets the height of the tsc.</summary>
        /// <value>The height of the tsc.</value>
        public int tscH { get => _tscH; set { if (_tscH == value) return; var before = tscH; _tscH = value; var after = tscH; OnPropertyChanged(nameof(tscH), before, after); } }
        int _tscGap = 2;
        /// <summary>Gets or sets the tsc gap.</summary>
        /// <value>The tsc gap.</value>
        public int tscGap { get => _tscGap; set { if (_tscGap == value) return; var before = tscGap; _tscGap = value; var after = tscGap; OnPropertyChanged(nameof(tscGap), before, after); } }
        int _tscSpeed = 4;
        /// <summary>Gets or sets the tsc speed.</summary>
        /// <value>The tsc speed.</value>
        public int tscSpeed { get => _tscSpeed; set { if (_tscSpeed == value) return; var before = tscSpeed; _tscSpeed = value; var after = tscSpeed; OnPropertyChanged(nameof(tscSpeed), before, after); } }
        int _tscDENSITY = 7;
        /// <summary>Gets or sets the tsc density.</summary>
        /// <value>The tsc density.</value>
        public int tscDENSITY { get => _tscDENSITY; set { if (_tscDENSITY == value) return; var before = tscDENSITY; _tscDENSITY = value; var after = tscDENSITY; OnPropertyChanged(nameof(tscDENSITY), before, after); } }
        int _tscDERECTION = 1;
        /// <summary>Gets or sets the tsc derection.</summary>
        /// <value>The tsc derection.</value>
        public int tscDERECTION { get => _tscDERECTION; set { if (_tscDERECTION == value) return; var before = tscDERECTION; _tscDERECTION = value; var after = tscDERECTION; OnPropertyChanged(nameof(tscDERECTION), before, after); } }
        int _tscREFERENCE1 = 3;
        /// <summary>Gets or sets the tsc reference 1.</summary>
        /// <value>The tsc reference 1.</value>
        public int tscREFERENCE1 { get => _tscREFERENCE1; set { if (_tscREFERENCE1 == value) return; var before = tscREFERENCE1; _tscREFERENCE1 = value; var after = tscREFERENCE1; OnPropertyChanged(nameof(tscREFERENCE1), before, after); } }
        int _tscREFERENCE2 = 3;
        /// <summary>Gets or sets the tsc reference 2.</summary>
        /// <value>The tsc reference 2.</value>
        public int tscREFERENCE2 { get => _tscREFERENCE2; set { if (_tscREFERENCE2 == value) return; var before = tscREFERENCE2; _tscREFERENCE2 = value; var after = tscREFERENCE2; OnPropertyChanged(nameof(tscREFERENCE2), before, after); } }
        /// <summary>
        /// File.WriteAllText writes UTF-8, so the accented and CJK characters in this default
        /// survive a save-and-load round trip.
        /// </summary>
        string _tscTestName = "Español 商品 ñ Ñ á é í ó ú Á É Í Ó Ú";
        /// <summary>Gets or sets the name of the tsc test.</summary>
        /// <value>The name of the tsc test.</value>
        public string tscTestName { get => _tscTestName; set { if (_tscTestName == value) return; var before = tscTestName; _tscTestName = value; var after = tscTestName; OnPropertyChanged(nameof(tscTestName), before, after); } }
        /// <summary>
        /// Kept as a string, so its digits, length and any leading zeros are preserved exactly.
        /// </summary>
        string _tscTestBarcode = "8416081901234";
        /// <summary>Gets or sets the tsc test barcode.</summary>
        /// <value>The tsc test barcode.</value>
        public string tscTestBarcode { get => _tscTestBarcode; set { if (_tscTestBarcode == value) return; var before = tscTestBarcode; _tscTestBarcode = value; var after = tscTestBarcode; OnPropertyChanged(nameof(tscTestBarcode), before, after); } }
        int _tscBH = 45;
        /// <summary>Gets or sets the height of the tsc bh.</summary>
        /// <value>The height of the tsc bh.</value>
        public int tscBH { get => _tscBH; set { if (_tscBH == value) return; var before = tscBH; _tscBH = value; var after = tscBH; OnPropertyChanged(nameof(tscBH), before, after); } }
        int _tscBX = 10;
        /// <summary>Gets or sets the tsc bx.</summary>
        /// <value>The tsc bx.</value>
        public int tscBX { get => _tscBX; set { if (_tscBX == value) return; var before = tscBX; _tscBX = value; var after = tscBX; OnPropertyChanged(nameof(tscBX), before, after); } }
        int _tscBY = 40;
        /// <summary>Gets or sets the tsc by.</summary>
        /// <value>The tsc by.</value>
        public int tscBY { get => _tscBY; set { if (_tscBY == value) return; var before = tscBY; _tscBY = value; var after = tscBY; OnPropertyChanged(nameof(tscBY), before, after); } }
        int _tscCX = 10;
        /// <summary>Gets or sets the tsc cx.</summary>
        /// <value>The tsc cx.</value>
        public int tscCX { get => _tscCX; set { if (_tscCX == value) return; var before = tscCX; _tscCX = value; var after = tscCX; OnPropertyChanged(nameof(tscCX), before, after); } }
        int _tscCY = 120;
        /// <summary>Gets or sets the tsc cy.</summary>
        /// <value>The tsc cy.</value>
        public int tscCY { get => _tscCY; set { if (_tscCY == value) return; var before = tscCY; _tscCY = value; var after = tscCY; OnPropertyChanged(nameof(tscCY), before, after); } }
        int _tscCH = 20;
        /// <summary>Gets or sets the tsc ch.</summary>
        /// <value>The tsc channel.</value>
        public int tscCH { get => _tscCH; set { if (_tscCH == value) return; var before = tscCH; _tscCH = value; var after = tscCH; OnPropertyChanged(nameof(tscCH), before, after); } }
        int _tscPX = 160;
        /// <summary>Gets or sets the tsc px.</summary>
        /// <value>The tsc px.</value>
        public int tscPX { get => _tscPX; set { if (_tscPX == value) return; var before = tscPX; _tscPX = value; var after = tscPX; OnPropertyChanged(nameof(tscPX), before, after); } }
        int _tscPY = 110;
        /// <summary>Gets or sets the tsc py.</summary>
        /// <value>The tsc py.</value>
        public int tscPY { get => _tscPY; set { if (_tscPY == value) return; var before = tscPY; _tscPY = value; var after = tscPY; OnPropertyChanged(nameof(tscPY), before, after); } }
        int _tscPH = 40;
        /// <summary>Gets or sets the height of the tsc ph.</summary>
        /// <value>The height of the tsc ph.</value>
        public int tscPH { get => _tscPH; set { if (_tscPH == value) return; var before = tscPH; _tscPH = value; var after = tscPH; OnPropertyChanged(nameof(tscPH), before, after); } }
        /// <summary>
        /// The decimal(lo, mid, hi, negative, scale) constructor gives 1299 scaled by 10^2, that is
        /// 12.99.
        /// </summary>
        decimal _tscTestPrice = new decimal(1299, 0, 0, false, 2);
        /// <summary>Gets or sets the tsc test price.</summary>
        /// <value>The tsc test price.</value>
        public decimal tscTestPrice { get => _tscTestPrice; set { if (_tscTestPrice == value) return; var before = tscTestPrice; _tscTestPrice = value; var after = tscTestPrice; OnPropertyChanged(nameof(tscTestPrice), before, after); } }
        string _tscTestUsercode = "901234";
        /// <summary>Gets or sets the tsc test usercode.</summary>
        /// <value>The tsc test usercode.</value>
        public string tscTestUsercode { get => _tscTestUsercode; set { if (_tscTestUsercode == value) return; var before = tscTestUsercode; _tscTestUsercode = value; var after = tscTestUsercode; OnPropertyChanged(nameof(tscTestUsercode), before, after); } }
        int _tscTestQty = 1;
        /// <summary>Gets or sets the tsc test qty.</summary>
        /// <value>The tsc test qty.</value>
        public int tscTestQty { get => _tscTestQty; set { if (_tscTestQty == value) return; var before = tscTestQty; _tscTestQty = value; var after = tscTestQty; OnPropertyChanged(nameof(tscTestQty), before, after); } }

        /// <summary>
        /// No initializer, so the prefix is null by default. Only the suffix has a default.
        /// </summary>
        string _tscPricePrefixChar;
        /// <summary>Gets or sets the tsc price characters the prefix.</summary>
        /// <value>The tsc price characters the prefix.</value>
        public string tscPricePrefixChar { get => _tscPricePrefixChar; set { if (_tscPricePrefixChar == value) return; var before = tscPricePrefixChar; _tscPricePrefixChar = value; var after = tscPricePrefixChar; OnPropertyChanged(nameof(tscPricePrefixChar), before, after); } }
        /// <summary>
        /// The euro sign round-trips through the UTF-8 settings file.
        /// </summary>
        string _tscPriceSuffixChar = "€";
        /// <summary>Gets or sets the tsc price characters the suffix.</summary>
        /// <value>The tsc price characters the suffix.</value>
        public string tscPriceSuffixChar { get => _tscPriceSuffixChar; set { if (_tscPriceSuffixChar == value) return; var before = tscPriceSuffixChar; _tscPriceSuffixChar = value; var after = tscPriceSuffixChar; OnPropertyChanged(nameof(tscPriceSuffixChar), before, after); } }



        int _tscH0 = 24;
        /// <summary>Gets or sets the tsc h 0.</summary>
        /// <value>The tsc h 0.</value>
        public int tscH0 { get => _tscH0; set { if (_tscH0 == value) return; var before = tscH0; _tscH0 = value; var after = tscH0; OnPropertyChanged(nameof(tscH0), before, after); } }


        int _tscY2 = 30;
        /// <summary>Gets or sets the tsc y 2.</summary>
        /// <value>The y coordinate of the tsc 2.</value>
        public int tscY2 { get => _tscY2; set { if (_tscY2 == value) return; var before = tscY2; _tscY2 = value; var after = tscY2; OnPropertyChanged(nameof(tscY2), before, after); } }

        int _tscY2Words = 20;
        /// <summary>Gets or sets the tsc y2 words.</summary>
        /// <value>The tsc y2 words.</value>
        public int tscY2Words { get => _tscY2Words; set { if (_tscY2Words == value) return; var before = tscY2Words; _tscY2Words = value; var after = tscY2Words; OnPropertyChanged(nameof(tscY2Words), before, after); } }

        int _tscCY2 = 120;
        /// <summary>Gets or sets the tsc cy 2.</summary>
        /// <value>The tsc cy 2.</value>
        public int tscCY2 { get => _tscCY2; set { if (_tscCY2 == value) return; var before = tscCY2; _tscCY2 = value; var after = tscCY2; OnPropertyChanged(nameof(tscCY2), before, after); } }

        /// <summary>
        /// No initializer, so this defaults to 0, unlike tscCH, which starts at 20.
        /// </summary>
        int _tscCH2;
        /// <summary>Gets or sets the tsc channel 2.</summary>
        /// <value>The tsc channel 2.</value>
        public int tscCH2 { get => _tscCH2; set { if (_tscCH2 == value) return; var before = tscCH2; _tscCH2 = value; var after = tscCH2; OnPropertyChanged(nameof(tscCH2), before, after); } }

        int _tscColumn = 1;
        /// <summary>Gets or sets the tsc column.</summary>
        /// <value>The tsc column.</value>
        public int tscColumn { get => _tscColumn; set { if (_tscColumn == value) return; var before = tscColumn; _tscColumn = value; var after = tscColumn; OnPropertyChanged(nameof(tscColumn), before, after); } }

        int _tscSensor = 0;
        /// <summary>Gets or sets the tsc sensor.</summary>
        /// <value>The tsc sensor.</value>
        public int tscSensor { get => _tscSensor; set { if (_tscSensor == value) return; var before = tscSensor; _tscSensor = value; var after = tscSensor; OnPropertyChanged(nameof(tscSensor), before, after); } }

        /// <summary>
        /// The explicit false has the same effect as no initializer.
        /// </summary>
        bool _tscQrcode = false;
        /// <summary>Gets or sets a value indicating whether the tsc qrcode.</summary>
        /// <value>True if tsc qrcode, false if not.</value>
        public bool tscQrcode { get => _tscQrcode; set { if (_tscQrcode == value) return; var before = tscQrcode; _tscQrcode = value; var after = tscQrcode; OnPropertyChanged(nameof(tscQrcode), before, after); } }

        int _tscColumnX = 430;
        /// <summary>Gets or sets the tsc column x.</summary>
        /// <value>The tsc column x.</value>
        public int tscColumnX { get => _tscColumnX; set { if (_tscColumnX == value) return; var before = tscColumnX; _tscColumnX = value; var after = tscColumnX; OnPropertyChanged(nameof(tscColumnX), before, after); } }



    }

}
