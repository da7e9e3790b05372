
/*
 * Builds a CPCL label text with two title lines, a footer and a QR code, then sends it to the
 * printer whose name comes from the global settings.
 */
namespace DORVOLIO.Services
{
    public class PrinterCPCL
    {

        /// <summary>
        /// CPCL
        /// </summary>
        public static string QrCode_cpcl(string title, string title2, string foot, string qrcode)
        {
            // Only null inputs fall back to the built-in defaults, so an empty string prints
            // blank. Commands are CRLF-separated, the QR data sits between B QR and ENDQR, and
            // FORM then PRINT end the label.
            return $"! 10 200 200 400 1\r\nBEEP 1\r\nPW 380\r\nCENTER\r\nTEXT 10 2 10 40 {title ?? "Demo Bar"}\r\nTEXT 12 3 10 75 {title2 ?? "TapMenu" }\r\nTEXT 10 2 10 350 {foot ?? "eMenu"}\r\nB QR 30 150 M 2 U 5\r\nMA,{qrcode ?? "https://menu.example/1121"}\r\nENDQR\r\nFORM\r\nPRINT\r\n";
        }



        /// <summary>
        /// 打印QRC
        /// </summary>
        /// <param name="title"></param>
        /// <param name="title2"></param>
        /// <param name="foot"></param>
        /// <param name="qrcode"></param>
        public static void Print(string title, string title2, string foot, string qrcode)
        {
            string message = QrCode_cpcl(title, title2, foot, qrcode);
            string printerName = DORVOLIO.Models.Restaurant.GlobalSettings.Create().tscPrinterName;
            Printer_ESC_POS.ESC_POS_Write(message, printerName, false, null);
            
        }

    }
}
