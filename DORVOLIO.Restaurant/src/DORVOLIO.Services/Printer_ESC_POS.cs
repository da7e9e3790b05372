/*
 * Builds ESC/POS printer command strings for receipts and sends them to a printer chosen by a
 * configured name. Fragment builders such as BarCode, QrCode, Pulse, Beep and the methods ending
 * in D return command text. Their void counterparts append that text to the shared static
 * OutputData buffer. Prn_txt and PrnTicket reset that buffer, fill it in a fixed section order and
 * hand it to ESC_POS_Write, so only one ticket build may use the buffer at a time. ESC_POS_Write
 * routes by the decrypted printer string: UNC-style names are spooled through a temp file and the
 * OS print command, dotted addresses go over TCP through SocketPrn, and everything else goes to
 * ESC_POS_WriteD, which opens the device through GetHandle and CreateFileW. Results are plain
 * strings, and failures begin with "ERR:".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static DORVOLIO.EnumsRes;
using DORVOLIO.Model;
using DORVOLIO.Restaurant;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using static DORVOLIO.Restaurant.Rservice;

namespace DORVOLIO.Services
{
    /// <summary>
    /// Every member is static except the nested BitmapData type and the instance methods PrintImage
    /// and _writeByte, so the class mostly acts as a command library around the shared OutputData
    /// buffer.
    /// </summary>
    public class Printer_ESC_POS
    {
        /// <summary>
        /// Folder under the user's temp directory; ESC_POS_Write creates it on demand before
        /// writing PrnfilePath.
        /// </summary>
        public static string AppTempPath = Path.Combine(Path.GetTempPath(), "SamplePOS");
        /// <summary>
        /// Single fixed spool file: each UNC-style print overwrites it with File.WriteAllText, then
        /// passes it to the OS print command.
        /// </summary>
        public static string PrnfilePath = Path.Combine(Path.GetTempPath(), "SamplePOS", "prnfile.txt");

        /// <summary>
        /// Monochrome raster produced by GetBitmapData: Dots holds Width*Height bits in row-major
        /// order (index y*Width+x), where true marks a dark dot; GetLogo reads it back with the
        /// same indexing.
        /// </summary>
        public class BitmapData
        {
            public BitArray Dots
            {
                get;
                set;
            }

            public int Height
            {
                get;
                set;
            }

            public int Width
            {
                get;
                set;
            }
        }


        /// <summary>
        /// Win32 access, attribute and disposition values passed to CreateFileW; OPEN_EXISTING
        /// makes the call fail rather than create a file when the device path does not exist.
        /// </summary>
        public const int GENERIC_WRITE = 0x40000000;
        public const int GENERIC_READ = unchecked((int)0x80000000);
        public const int GENERIC_ALL = 268435456;
        public const int FILE_ATTRIBUTE_NORMAL = 0x80;
        public const int OPEN_EXISTING = 3;
        public const string CRLF = "\r\n";
        /// <summary>
        /// GS V mode bytes: 65 and 66 are the cut modes that take a following feed byte, which is
        /// why Cut and CutD(mode, lines) always send a second byte with them.
        /// </summary>
        public const int CUT_FULL = 65;
        public const int CUT_PARTIAL = 66;
        public const int FONT_A = 0;
        public const int FONT_B = 1;
        public const int FONT_C = 2;
        public const int IMG_DEFAULT = 0;
        public const int IMG_DOUBLE_WIDTH = 1;
        public const int IMG_DOUBLE_HEIGHT = 2;
        public const int JUSTIFY_LEFT = 0;
        public const int JUSTIFY_CENTER = 1;
        public const int JUSTIFY_RIGHT = 2;
        /// <summary>
        /// Bit flags for the ESC ! print-mode byte; they can be OR-ed, e.g. MODE_EMPHASIZED |
        /// MODE_DOUBLE_WIDTH gives 40.
        /// </summary>
        public const int MODE_FONT_A = 0;
        public const int MODE_FONT_B = 1;
        public const int MODE_EMPHASIZED = 8;
        public const int MODE_DOUBLE_HEIGHT = 16;
        public const int MODE_DOUBLE_WIDTH = 32;
        public const int MODE_UNDERLINE = 128;
        public const int QR_ECLEVEL_L = 0;
        public const int QR_ECLEVEL_M = 1;
        public const int QR_ECLEVEL_Q = 2;
        public const int QR_ECLEVEL_H = 3;
        public const int QR_MODEL_1 = 1;
        public const int QR_MODEL_2 = 2;
        public const int QR_MICRO = 3;
        public const int STATUS_PRINTER = 1;
        public const int STATUS_OFFLINE_CAUSE = 2;
        public const int STATUS_ERROR_CAUSE = 3;
        public const int STATUS_PAPER_ROLL = 4;
        public const int STATUS_INK_A = 7;
        public const int STATUS_INK_B = 6;
        public const int STATUS_PEELER = 8;
        public const int UNDERLINE_NONE = 0;
        public const int UNDERLINE_SINGLE = 1;
        public const int UNDERLINE_DOUBLE = 2;
        /// <summary>
        /// Barcode type codes for the GS k form that carries an explicit length byte; BarCode and
        /// PrintTicketEscpos use 73 (CODE128) and prefix the data with the "{B" code-set selector.
        /// </summary>
        public const int BARCODE_UPCA = 65;
        public const int BARCODE_UPCE = 66;
        public const int BARCODE_JAN13 = 67;
        public const int BARCODE_JAN8 = 68;
        public const int BARCODE_CODE39 = 69;
        public const int BARCODE_ITF = 70;
        public const int BARCODE_CODABAR = 71;
        public const int BARCODE_CODE93 = 72;
        public const int BARCODE_CODE128 = 73;
        /// <summary>
        /// HRI text positions for GS H; PrintTicketEscpos sends the character '2' (value 50), which
        /// ESC/POS treats the same as position 2, below the bars.
        /// </summary>
        public const int BARCODE_TEXT_NONE = 0;
        public const int BARCODE_TEXT_ABOVE = 1;
        public const int BARCODE_TEXT_BELOW = 2;

        //orders
        public static string ESC = Chr(27);
        /// <summary>
        /// Control characters kept as one-character strings so commands can be built by string
        /// concatenation; static initializers run in textual order, so these exist before Prn_Cut
        /// uses GS.
        /// </summary>
        public static string GS = Chr(29);
        public static string NUL = Chr(0);
        public static string LF = Chr(10); //10 = LF, CHR $(13) = CR is the line feed character, also known as new line character
        public static string FS = Chr(28);
        public static string FF = Chr(12);
        public static string DLE = Chr(16);
        public static string EOT = Chr(4);
        /// <summary>
        /// Prebuilt cut command: GS V with the 65 mode and a feed byte of 49.
        /// </summary>
        public static string Prn_Cut = GS + "V" + Chr(CUT_FULL) + Chr(49);

        //contents
        private static String OutputData = "";

        public static string CFG_PrinterED;

        /// <summary>
        /// Win32 CreateFile import used for raw device and port access; callers test the returned
        /// handle's IsInvalid instead of relying on exceptions, and SetLastError keeps the Win32
        /// error code available.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern SafeFileHandle CreateFileW(string lpFileName,
            int dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes,
            uint dwCreationDisposition, uint dwFlagsAndAttributes,
            SafeFileHandle hTemplateFile);

        /// <summary>
        /// 打印商家LOGO
        /// </summary>
        /// <param name="strOutputData">小票的内容</param>
        /// <returns>添加后的小票内容</returns>
        public static string PrnNVlogo(string strOutputData)
        {
            // FS p 1 0 prints the printer's stored NV bit image number 1 in normal mode; every
            // byte is below 0x80, so ASCIIEncoding turns the four bytes into four identical
            // character codes.
            ASCIIEncoding encoding = new ASCIIEncoding();
            strOutputData = strOutputData + encoding.GetString(new byte[] { 0x1c, 0x70, 0x01, 0x00 });
            return strOutputData;
        }

        /// <summary>
        /// 生成条码
        /// </summary>
        /// <param name="Content">条码内容</param>
        /// <param name="BARCODE_type">条码类型:73/79</param>
        /// <param name="height">高度:2-100</param>
        /// <returns>条码文本</returns>
        public static string BarCode(string Content, string attChr = "", int BARCODE_type = BARCODE_CODE128, string height = "2")
        {
            // Empty content yields an empty string so callers can concatenate the result
            // unconditionally.
            if (string.IsNullOrEmpty(Content))
                return "";

            // Centering stays in effect after the barcode because this fragment does not restore
            // left justification.
            var result = ESC + 'a' + Chr(JUSTIFY_CENTER);
            // The height string is placed straight after GS H as that command's argument, so the
            // default "2" puts the HRI text below; the length byte counts the two "{B" characters
            // plus the content, e.g. "12345" gives Chr(7), so content must stay within 253
            // characters to fit one byte.
            result = result + GS + 'H' + height + attChr + GS + 'k' + Chr(BARCODE_type) + Chr(Content.Length + 2) + Chr(0x7b) + Chr(0x42) + Content;
            return result;
        }

        /// <summary>
        /// Thresholds a 384-pixel-wide image into rows of 48 bytes, 8 horizontal pixels per byte
        /// with the leftmost pixel in bit 0, then passes a 0x12 0x76 header, the two height bytes
        /// and each row to _writeByte.
        /// </summary>
        public void PrintImage(string bitmapPath, Bitmap image = null)
        {
            // With no bitmap supplied and no file at the path, the method returns without doing
            // anything.
            if (image == null && !File.Exists(bitmapPath))
                return;

            if (image == null)
                image = new Bitmap(bitmapPath);

            int width = image.Width;
            int height = image.Height;
            byte[,] data = new byte[width, height];
            // 384 pixels divide evenly into 48 bytes per row, so the inner loop covers the full
            // width without a partial byte.
            if (width != 384 || height > 65635)
                throw new Exception("Image width must be 384px, height cannot exceed 65635px.");

            for (int k = 0; k < image.Height; k++)
            {
                for (int j = 0; j < image.Width / 8; j++)
                {
                    data[j, k] = 0;
                    for (byte i = 0; i < 8; i++)
                    {
                        // A pixel with brightness under 0.5 counts as dark and sets bit i, e.g.
                        // the third pixel of a group adds 1 << 2 = 4.
                        if (image.GetPixel(j * 8 + i, k).GetBrightness() < 0.5)
                            data[j, k] += (byte)(1 << i);
                    }
                }
            }

            _writeByte(0x12);
            _writeByte(0x76);
            // Height goes out low byte first: 300 rows give 0x2C then 0x01.
            _writeByte((byte)(height & 0xff));
            _writeByte((byte)(height >> 8));
            for (int k = 0; k < height; k++)
            {
                // The 100 ms pause runs once per row, so a 300-row image takes at least 30
                // seconds.
                Thread.Sleep(100);
                for (int j = 0; j < width / 8; j++)
                    _writeByte(data[j, k]);
            }
        }

        /// <summary>
        /// Scales the bitmap to about 570 dots wide with nearest-neighbour sampling and turns each
        /// sample dark or light by weighted luminance. For example, a 285x100 source has a scaling
        /// of 2.0 and gives 570x200 dots, where output (x, y) reads source (x/2, y/2).
        /// </summary>
        public static BitmapData GetBitmapData(string bmpFileName)
        {
            using (var bitmap = (Bitmap)Bitmap.FromFile(bmpFileName))
            {
                var threshold = 127;
                var index = 0;
                // The same factor scales both axes, so the aspect ratio is kept and the height
                // follows from the source width.
                var scaling = 570.0 / bitmap.Width;
                var height = (int)(bitmap.Height * scaling);
                var width = (int)(bitmap.Width * scaling);
                var dimensions = width * height;
                var dots = new BitArray(dimensions);

                for (var y = 0; y < height; y++)
                {
                    for (var x = 0; x < width; x++)
                    {
                        var xx = (int)(x / scaling);
                        var yy = (int)(y / scaling);
                        var color = bitmap.GetPixel(xx, yy);
                        // Luminance uses 0.3/0.59/0.11 weights; pure red (255,0,0) gives 76, below
                        // the 127 threshold, so it prints as a dark dot.
                        var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                        dots[index] = (luminance < threshold);
                        index++;
                    }
                }

                // Height and Width are recomputed with the same expressions as the loop bounds, so
                // Dots.Length equals Width*Height.
                return new BitmapData()
                {
                    Dots = dots,
                    Height = (int)(bitmap.Height * scaling),
                    Width = (int)(bitmap.Width * scaling)
                };
            }
        }

        private void _writeByte(byte valueToWrite)
        {
            byte[] writeThis = new byte[] { valueToWrite };
        }

        /// <summary>
        /// Builds an ESC/POS raster logo: ESC @ reset, 24-dot line spacing, then one ESC * 33
        /// (24-dot double-density) band per 24 rows, each band holding 3 bytes per column and
        /// ending with LF. The line spacing is then set back to 30. It returns null when the file
        /// is missing.
        /// </summary>
        public static string GetLogo(string bitmapPath)
        {
            if (!File.Exists(bitmapPath))
                return null;
            var bmpData = GetBitmapData(bitmapPath);
            var dots = bmpData.Dots;
            // BitConverter follows machine byte order, so on little-endian machines width[0] is
            // the low byte; 570 gives 0x3A and 0x02, the nL nH pair ESC * expects.
            var width = BitConverter.GetBytes(bmpData.Width);

            var offset = 0;
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // BinaryWriter writes chars through its encoding (UTF-8 by default), and for values
            // below 0x80 each char becomes exactly one byte.
            writer.Write((char)0x1B); //ESC
            writer.Write((char)0x40); //@
            writer.Write((char)0x1B); //ESC
            writer.Write((char)0x33); //3
            // Line spacing equal to the 24-dot band height makes consecutive bands touch with no
            // blank gap.
            writer.Write((byte)24);
            while (offset < bmpData.Height)
            {
                writer.Write((char)0x1B); //ESC
                writer.Write((char)0x2A); //*
                writer.Write((byte)33);
                writer.Write(width[0]);
                writer.Write(width[1]);
                for (var x = 0; x < bmpData.Width; ++x)
                {
                    for (var k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (var b = 0; b < 8; ++b)
                        {
                            // Offset is a multiple of 24, so offset/8 is three times the band
                            // index; e.g. offset 24, k=2, b=5 gives y = (3+2)*8+5 = 45.
                            var y = (((offset / 8) + k) * 8) + b;
                            var i = (y * bmpData.Width) + x;
                            var dot = false;
                            // When the height is not a multiple of 24, rows past the end of Dots
                            // read as white, so the last band is padded with blank dots.
                            if (i < dots.Length)
                                dot = dots[i];
                            // Dot b=0 (topmost) lands in bit 7, the vertical order ESC * expects
                            // within each byte.
                            slice |= (byte)((dot ? 1 : 0) << (7 - b));
                        }
                        writer.Write(slice);
                    }
                }
                offset += 24;
                writer.Write((char)0x0A);
            }

            // Restore the line spacing to the default of 30 dots.
            writer.Write((char)0x1B);
            writer.Write((char)0x33);
            writer.Write((byte)30);
            writer.Flush();

            var bytes = stream.ToArray();
            // The bytes are returned as a GB2312 string so they can be concatenated into commands,
            // which ESC_POS_Write encodes with the same code page.
            return Encoding.GetEncoding("GB2312").GetString(bytes);
        }


        /// <summary>
        /// 二维码
        /// </summary>
        /// <param name="Content">二维码内容</param>
        /// <param name="size">大小 1~16</param>
        /// <param name="ec">纠错等级：0=7%、1=15%、2=25%、3=30%</param>
        /// <param name="model">样式 1,2或者3</param>
        /// <param name="makemodel">生成方法 旧标准 1 或者新标准 0</param>
        /// <remarks>MakeModel图示符号表示具有纠错功能的标准QR码(QR Code Model 2)；
        /// 当模块数较多，堆叠密度要求较高、不能采用具有纠错功能的QR码时，用户可以采用MakeyModel图示符号表示的形式。</remarks>
        /// <returns>二维码指令</returns>
        public static String QrCode(String Content, int size = 5, int ec = QR_ECLEVEL_L, int model = QR_MODEL_2,
            int makemodel = 0)
        {
            // Empty content yields an empty string, so callers can append the result
            // unconditionally.
            if (string.IsNullOrEmpty(Content))
                return "";

            // Centering is left active after the QR code, just as in BarCode.
            var result = ESC + 'a' + Chr(JUSTIFY_CENTER);
            // makemodel 1 writes the GS ( k bytes directly: select model, module size,
            // error-correction level, store data, then print the stored symbol; any other value
            // builds the same sequence through wrapperSend2dCodeData.
            if (makemodel == 1)
            {
                // ISO-8859-1 maps each byte 0-255 to the character with the same code, so the raw
                // command bytes survive as string characters.
                var encoding = Encoding.GetEncoding("iso-8859-1");
                // The stored length counts the three bytes cn, fn and m plus the content; 300
                // characters give 303, which splits into pL 47 and pH 1.
                var store_len = Content.Length + 3;
                var store_pl = (byte)(store_len % 256);
                var store_ph = (byte)(store_len / 256);

                result += encoding.GetString(new byte[] { 0x1d, 0x28, 0x6b, 0x04, 0x00, 0x31, 0x41, (byte)(0x30 + model), 0x00 });
                result += encoding.GetString(new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x43, (byte)size });
                result += encoding.GetString(new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x45, (byte)(0x30 + ec) });
                result += encoding.GetString(new byte[] { 0x1d, 0x28, 0x6b, store_pl, store_ph, 0x31, 0x50, 0x30 });
                result += Content;
                result += encoding.GetString(new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x51, 0x30 });
            }
            else
            {
                // The int 1 is concatenated as the text "1", i.e. character 0x31, which is the cn
                // byte QR commands need.
                int QrModel = 1;
                // Model, size and error-level values are offset by 0x30 where the command expects
                // ASCII digits, e.g. ec 2 is sent as '2'.
                result += wrapperSend2dCodeData(Chr(65), QrModel, Chr(0x30 + model) + Chr(0x00));
                result += wrapperSend2dCodeData(Chr(67), QrModel, Chr(size));
                result += wrapperSend2dCodeData(Chr(69), QrModel, Chr(0x30 + ec));
                // Store-data call: m "0" is the 0x30 parameter byte and the content follows it.
                result += wrapperSend2dCodeData(Chr(80), QrModel, Content, "0");
                // Print call with no data; its length works out to 3 (m plus cn and fn).
                result += wrapperSend2dCodeData(Chr(81), QrModel, "", "0");
            }
            return result;
        }

        /// <summary>
        /// 封装打印二维码数据
        /// </summary>
        /// <param name="fn"></param>
        /// <param name="cn"></param>
        /// <param name="data"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static string wrapperSend2dCodeData(string fn, int cn, string data = "", string m = "")
        {
            // The length covers data, m and the two bytes cn and fn; cn is inserted as decimal
            // text, so the count stays correct only for single-digit cn. Size 5 with empty m gives
            // length 3, sent as "\x03\x00".
            var h = intLowHigh(data.Length + m.Length + 2, 2);
            return GS + "(k" + h + cn + fn + m + data;
        }

        /// <summary>
        /// Encodes input as length little-endian base-256 characters: 300 with length 2 gives 44
        /// then 1; any part above 256^length is dropped.
        /// </summary>
        private static String intLowHigh(int input, int length)
        {
            var hl = "";
            for (var i = 0; i <= length - 1; i++)
            {
                hl = hl + Chr(input % 256);
                input /= 256;
            }
            return hl;
        }

        /// <summary>
        /// Turns a USB device instance id into a device path for CreateFileW. It first searches
        /// each interface class under DeviceClasses for a subkey containing the id in interface-key
        /// form and returns the first SymbolicLink that opens. If none opens, it reads the
        /// SymbolicName under the Enum key, tries it, and then tries it cut after the first '}'. A
        /// "FALSE" suffix marks a path that still would not open.
        /// </summary>
        public static string ReadPrnGUIDKey(string UsbName)
        {
            try
            {
                string usbId;
                usbId = UsbName;
                string usName = "";
                // Interface subkeys spell the instance id with '#' instead of '\' behind a "##?#"
                // prefix, e.g. "USB\VID_1234&PID_5678\ABC" becomes
                // "##?#USB#VID_1234&PID_5678#ABC".
                UsbName = "##?#" + UsbName.Replace(@"\", "#");
                RegistryKey mkey = null;
                // Registry failures here, including a null key, reach the outer catch and become
                // the administrator-rights message.
                mkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\DeviceClasses", false);
                if (mkey.SubKeyCount > 0)
                {
                    string[] classNames = null;
                    int i0 = 0;
                    classNames = mkey.GetSubKeyNames();
                    for (i0 = 0; i0 <= classNames.GetLength(0) - 1; i0++)
                    {
                        mkey = Registry.LocalMachine.OpenSubKey(
                            @"SYSTEM\CurrentControlSet\Control\DeviceClasses\" + classNames[i0].ToString(), false);
                        if (mkey.SubKeyCount > 0)
                        {
                            string[] deviceNames;
                            int i;
                            deviceNames = mkey.GetSubKeyNames();
                            for (i = 0; i <= deviceNames.GetLength(0) - 1; i++)
                            {
                                if (deviceNames[i].ToString().IndexOf(UsbName) != -1)
                                {
                                    usName = Registry
                                        .GetValue(mkey.Name + @"\" + deviceNames[i].ToString() + @"\#", "SymbolicLink", "")
                                        ?.ToString();
                                    try
                                    {
                                        // Open is only a probe: share mode 0 asks for exclusive
                                        // access, and the using declaration closes the handle as
                                        // soon as this block ends.
                                        using var hHandle = CreateFileW(usName ?? "", GENERIC_ALL, 0,
                                            IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL,
                                            new SafeFileHandle(IntPtr.Zero, true));
                                        if (!hHandle.IsInvalid)
                                        {
                                            // The first candidate that opens is returned, and the
                                            // remaining classes are not searched.
                                            return usName;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }

                // GetValue returns null only when the key is missing; when the key exists but the
                // value does not, the "" default comes back and the method returns "" unchanged at
                // the end.
                usName = Registry
                    .GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\" + usbId + @"\Device Parameters",
                        "SymbolicName", "")?.ToString();
                if (usName == null)
                    return "NULL";
                if (usName.Length > 0)
                {
                    try
                    {
                        using var hHandle = CreateFileW(usName, GENERIC_WRITE | GENERIC_READ, 0,
                            IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL,
                            new SafeFileHandle(IntPtr.Zero, true));
                        if (hHandle.IsInvalid)
                        {
                            // Keeps everything up to and including the first '}'; when there is no
                            // '}', IndexOf gives -1 and the path becomes empty.
                            usName = usName.Substring(0, usName.IndexOf("}") + 1);
                            using var hHandle2 = CreateFileW(usName, GENERIC_WRITE | GENERIC_READ, 0, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL,
                                new SafeFileHandle(IntPtr.Zero, true));
                            if (hHandle2.IsInvalid)
                            {
                                return usName + "FALSE";
                            }

                            return usName;
                        }
                        else
                            return usName;
                    }
                    catch (Exception)
                    {
                    }
                }

                return usName;
            }
            catch (Exception e)
            {
                // The message starts with "ERR:", so GetHandle recognises it and rethrows it with
                // the printer name in front.
                throw new Exception(
                    $"ERR:Use Administrator execute POS.{Environment.NewLine}使用管理员权限执行本程序.{Environment.NewLine}{e.Message}");
            }
        }

        /// <summary>
        /// Replaced with a new list on each ListAllPorts call.
        /// </summary>
        public static List<string> LocalPorts = new List<string>();
        /// <summary>
        /// One-shot text: PrintTicketEscpos prints it as a barcode on the next ticket and then
        /// clears it.
        /// </summary>
        public static string ParkingBarcodeExitTxt = "";

        /// <summary>
        /// Builds the list of selectable ports: USB printer device ids listed under the usbprint
        /// service's Enum key (a Count value plus values named 0, 1, ...), serial ports, fixed port
        /// names, and configured printers that look like dotted network addresses.
        /// </summary>
        public static List<string> ListAllPorts()
        {
            LocalPorts = new List<string>();
            // On non-Windows platforms the registry is not read and usbPrintCount stays null.
            var usbPrintCount = !OperatingSystem.IsWindows() ? null :
                Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\usbprint\Enum", "Count", "0")
                    ?.ToString();
            if (usbPrintCount.IsNum() && usbPrintCount.ToInt() > 0)
            {
                for (int k = 0; k <= Convert.ToInt32(usbPrintCount) - 1; k++)
                {
                    var printName = Registry
                        .GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\usbprint\Enum", k.ToString(),
                            "0")?.ToString();
                    // A missing numbered value yields the "0" default, and a null result is stored
                    // as "".
                    LocalPorts.Add(printName ?? "");
                }
            }

            LocalPorts.AddRange(SerialPort.GetPortNames());
            LocalPorts.Add("LPT1");
            LocalPorts.Add("LPT2");
            LocalPorts.Add("USB");
            LocalPorts.Add(@"\\网络打印机");
            LocalPorts.Add(@"\\127.0.0.1\x");
            LocalPorts.Add(@"\\127.0.0.1\LPT1");
            var g = DORVOLIO.Models.Restaurant.GlobalValues.Create();
            LocalPorts.AddRange(new[] { g.CFG_Printer, g.CFG_PrinterCook, g.CFG_PrinterCookII, g.CFG_PrinterBar }.Where(a => a?.Split('.').Length > 2).Distinct()!);
            return LocalPorts;
        }

        /// <summary>
        /// Sends commands to a printer and returns "OK" or an "ERR:" message, or the converted
        /// commands in preview mode. TransESpos runs before the preview check, so previews show the
        /// converted text. A raw buffer, when given, is sent ahead of the text on the TCP and
        /// device routes.
        /// </summary>
        public static string ESC_POS_Write(string commands, string printer, bool PRINT_PREVIEW = false, byte[] buffer = null)
        {
            var msg = "OK";
            //移除特殊字符
            commands = TransESpos(commands);
            // The emptiness check runs on the stored name before EncryptTools.Decrypt is applied.
            if (string.IsNullOrEmpty(printer))
                return "ERR:打印机名称为空";

            if (PRINT_PREVIEW)
                return commands;

            printer = EncryptTools.Decrypt(printer, true);
            try
            {
                // UNC-style names are spooled: any ":suffix" is cut off, the commands are saved as
                // GB2312 and print.exe /D: (Windows) or lp -d runs synchronously on the file; the
                // result is "OK" whatever the command's exit code.
                if (printer.IndexOf(@"\\", StringComparison.Ordinal) != -1)
                {
                    if (printer.IndexOf(":", StringComparison.Ordinal) > 0)
                    {
                        var split = printer.Split(':');
                        printer = split.Length > 0 && split[0] != null ? split[0] : printer;
                    }

                    if (!Directory.Exists(AppTempPath))
                    {
                        Directory.CreateDirectory(AppTempPath);
                    }

                    File.WriteAllText(PrnfilePath, commands, Encoding.GetEncoding("GB2312"));
                    // Quotes inside the name are removed before wrapping it in quotes, so names
                    // with spaces reach the command as a single argument.
                    var printerArg = "\"" + printer.Replace("\"", "") + "\"";
                    var fileArg = "\"" + PrnfilePath + "\"";
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                        StartService("print.exe", " /D:" + printerArg + " " + fileArg, Environment.SystemDirectory);
                    else
                        StartService("lp", " -d " + printerArg + " " + fileArg, Environment.SystemDirectory);
                    return "OK";
                }
                else if (printer.StartsWith("cloudprint.example") || (printer.Split('.')).Length > 2)
                {
                    msg = SocketPrn(commands, printer, 9100, buffer);
                    if (msg.StartsWith("ERR:"))
                    {
                        return msg;
                    }

                    return "OK";
                }
            }
            catch (Exception e)
            {
                // Only exceptions whose message starts with "ERR:" return here; other failures,
                // such as an I/O error on the spool file, fall through to the direct device write
                // below.
                if (e.Message.StartsWith("ERR:"))
                {
                    return $"ERR:{printer},{Environment.NewLine}{e.Message.Replace("ERR:", "")}";
                }
            }

            // Local names such as "LPT1", "COM3" or a USB device id are opened directly as
            // devices.
            msg = ESC_POS_WriteD(commands, printer, PRINT_PREVIEW, buffer);
            if (msg.StartsWith("ERR:"))
            {
                return $"ERR:{printer},{Environment.NewLine}{msg.Replace("ERR:", "")}";
            }

            return "OK";
        }

        /// <summary>
        /// 写入启动指令
        /// </summary>
        /// <param name="commands">启动指令</param>
        /// <param name="printer">打印机</param>
        /// <param name="PRINT_PREVIEW">打印预览</param>
        /// <returns></returns>
        public static string ESC_POS_WriteD(string commands, string printer, bool PRINT_PREVIEW = false, byte[] buffer = null)
        {
            try
            {
                if (string.IsNullOrEmpty(printer))
                {
                    return "ERR:打印机名称为空";
                }

                var hHandle = GetHandle(printer);
                if (hHandle.IsInvalid)
                    return "ERR:打开端口异常";

                var s = new FileStream(hHandle, FileAccess.ReadWrite);
                var stmdata = new StreamReader(s);
                // With AutoFlush off, the text stays in the writer's buffer until Close, so the
                // raw buffer written straight to the stream reaches the device first.
                var stmWriter = new StreamWriter(s, Encoding.GetEncoding("GB2312")) { AutoFlush = false };

                if (buffer != null)
                {
                    s.Write(buffer);
                }

                if (!string.IsNullOrWhiteSpace(commands))
                {
                    stmWriter.Write(commands);
                }

                // Closing the writer flushes the buffered text and closes the underlying stream
                // and handle.
                stmWriter.Close();
                s.Close();

                return "OK";
            }
            catch (Exception e)
            {
                return "ERR:没有连接打印机," + Environment.NewLine + e.Message;
            }
        }

        /// <summary>
        /// Starts a hidden process and blocks until it exits, with no timeout; the exit code is not
        /// examined.
        /// </summary>
        public static void StartService(string batPath, string arguments = null, string batUpPath = null)
        {
            var p = new Process();
            p.StartInfo.FileName = batPath;
            if (arguments != null)
                p.StartInfo.Arguments = arguments;
            if (batUpPath != null)
                p.StartInfo.WorkingDirectory = batUpPath ?? AppDomain.CurrentDomain.BaseDirectory;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit();
        }

        /// <summary>
        /// 获取判定信息
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static SafeFileHandle GetHandle(string printer)
        {
            SafeFileHandle hHandle = null;
            if (printer.IndexOf(":", StringComparison.Ordinal) > 0)
            {
                string[] split = printer.Split(':');
                printer = split.Length > 0 && split[0] != null ? split[0] : printer;
            }

            try
            {
                try
                {
                    if (printer.Length != 0)
                    {
                        // The prefix check is case-insensitive because the name is upper-cased
                        // first.
                        if (printer.ToUpper().StartsWith(@"USB\VID"))
                        {
                            printer = ReadPrnGUIDKey(printer);
                        }

                        /* 利用Windows Api 打开并返回打印机句柄*/
                        hHandle = CreateFileW(printer, GENERIC_WRITE | GENERIC_READ, 0,
                            IntPtr.Zero, OPEN_EXISTING,
                            FILE_ATTRIBUTE_NORMAL,
                            new SafeFileHandle(IntPtr.Zero, true));
                    }
                }
                catch (Exception e)
                {
                    // Only "ERR:" exceptions, such as ReadPrnGUIDKey's administrator message, are
                    // rethrown with the printer name; other exceptions leave hHandle null.
                    if (e.Message.StartsWith("ERR:"))
                    {
                        throw new Exception(printer + "," + Environment.NewLine + e.Message);
                    }
                }

                // A null handle here means an empty name or a swallowed exception, and either case
                // falls back to LPT1.
                if (hHandle == null)
                    hHandle = CreateFileW("LPT1", GENERIC_ALL, 0, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL,
                        new SafeFileHandle(IntPtr.Zero, true));
            }
            catch (Exception e)
            {
                if (e.Message.StartsWith("ERR:"))
                {
                    throw new Exception(printer + "," + Environment.NewLine + e.Message);
                }
            }

            return hHandle;
        }

        /// <summary>
        /// 转换特殊字符
        /// </summary>
        /// <param name="strOutputData"></param>
        /// <returns></returns>
        public static string TransESpos(string strOutputData)
        {
            strOutputData = strOutputData.Replace("ñ", ESC + "R" + Chr(7) + "|" + ESC + "R" + Chr(0));
            strOutputData = strOutputData.Replace("Ñ", ESC + "R" + Chr(7) + @"\" + ESC + "R" + Chr(0));
            strOutputData = strOutputData.Replace("¡", ESC + "R" + Chr(7) + "[" + ESC + "R" + Chr(0));
            strOutputData = strOutputData.Replace("¿", ESC + "R" + Chr(7) + "]" + ESC + "R" + Chr(0));
            return strOutputData;
        }

        /// <summary>
        /// Values 0-127 become characters that GB2312 encoding sends as the same single byte, which
        /// is what command bytes here rely on.
        /// </summary>
        public static string Chr(int AsciiCode)
        {
            return Convert.ToChar(AsciiCode).ToString();
        }

        /// <summary>
        /// Sends raw buffer bytes, then GB2312-encoded commands, over a new TCP connection. Any
        /// failure is returned as "ERR:address,message" rather than thrown.
        /// </summary>
        public static string SocketPrn(string commands, string address, int port = 9100, byte[] buffer = null)
        {
            string Message;
            try
            {
                if (address.IndexOf(":", StringComparison.Ordinal) > 0)
                {
                    // The port after ':' is parsed with Convert.ToInt16, so a value above 32767
                    // throws and ends up in the catch as an error string.
                    port = Convert.ToInt16(address.Split(':')[1]);
                    address = address.Split(':')[0];
                }

                IPEndPoint endPoint;
                // Names that do not match the IPv4 pattern are resolved through DNS using the
                // first address; literal addresses are pinged first, and a failed ping returns an
                // error without trying to connect.
                if (!IsCorrenctIP(address))
                {
                    endPoint = new IPEndPoint(Dns.GetHostEntry(address).AddressList[0], port);
                }
                else
                {
                    var ping = PingIP(address);
                    if (ping == IPStatus.Success)
                        endPoint = new IPEndPoint(IPAddress.Parse(address), port);
                    else
                    {
                        string reason;
                        if (ping == IPStatus.DestinationHostUnreachable)
                        {
                            reason = @"IP地址无法连通";
                        }
                        else
                        {
                            reason = ping.ToString();
                        }

                        Message = @"ERR:" + address + @"," + reason;
                        return Message;
                    }
                }

                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(endPoint);

                // The raw buffer goes out before the text, matching the order used by
                // ESC_POS_WriteD.
                if (buffer != null)
                {
                    socket.Send(buffer);
                }

                if (!string.IsNullOrWhiteSpace(commands))
                {
                    socket.Send(Encoding.GetEncoding("GB2312").GetBytes(commands));
                }

                socket.Close();
                Message = "OK";
            }
            catch (Exception e)
            {
                Message = @"ERR:" + address + @"," + e.Message;
            }

            return Message;
        }

        /// <summary>
        /// Synchronous ping with the default timeout; a failed status is written to the console and
        /// returned for SocketPrn to report.
        /// </summary>
        public static IPStatus PingIP(string host)
        {
            var pingSender = new Ping();
            var reply = pingSender.Send(host);

            if (reply.Status != IPStatus.Success)
                Console.WriteLine(@"Ping 地址: {0} 失败 {1}", reply.Address.ToString(), reply.Status);
            return reply.Status;
        }

        public static bool IsCorrenctIP(string strIP)
        {
            var check = @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])";
            if (Regex.IsMatch(strIP, check))
                return true;

            return false;
        }

        /// <summary>
        /// Also unanchored; after a match, the string must split into 4 or 6 dot-separated parts
        /// and the first four must parse to values below 256.
        /// </summary>
        public static bool IsValidIP(string strIP)
        {
            if (Regex.IsMatch(strIP, @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}"))
            {
                string[] ip = strIP.Split('.');
                return ip.Length == 4 || ip.Length == 6
                    ? int.Parse(ip[0]) < 256 && int.Parse(ip[1]) < 256 && int.Parse(ip[2]) < 256 &&
                      int.Parse(ip[3]) < 256
                        ? true
                        : false
                    : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a ticket in OutputData in fixed order (reset, optional beep, big title, title,
        /// text, total, foot, 4-line feed, cut) and passes it to ESC_POS_Write. Empty sections are
        /// skipped.
        /// </summary>
        public static string Prn_txt(string titleBig, string title, string txt, string total,
            string foot, string printer, string port = "9100", bool footOption = false,
            bool totalOption = false, bool PrintCookFontSize = false, bool beep = false)
        {
            try
            {
                OutputData = "";
                Initialize();
                if (beep)
                    OutputData += Beep(3, 1);
                if (titleBig.Length > 0)
                    Titlebig(titleBig);
                if (title.Length > 0)
                    Title(title);
                if (txt.Length > 0)
                    Txt(txt);
                if (total.Length > 0)
                {
                    // totalOption selects the 1x2 right-aligned total instead of the 2x2 one.
                    if (totalOption)
                        TotalMin(total);
                    else
                        Total(total);
                }

                if (foot.Length > 0)
                {
                    // footOption takes precedence over PrintCookFontSize when both are set.
                    if (footOption)
                        FootCenter(foot);
                    else if (PrintCookFontSize)
                        FootBig(foot);
                    else
                        Foot(foot);
                }

                // ESC d 4 feeds four lines so the last text clears the cutter, then GS V 65 3
                // cuts.
                Feed(4);
                Cut(CUT_FULL, 3);
                ESC_POS_Write(OutputData, printer);
                return ("Print sucess!");
            }
            catch (Exception e)
            {
                return ("Couldn't print to this printer: " + e.Message + CRLF);
            }
        }

        /// <summary>
        /// 发送开钱箱指令
        /// </summary>
        /// <param name="printer">USB打印机句柄</param>
        /// <returns></returns>
        public static string Prn_pulse(string printer)
        {
            try
            {
                Initialize();
                printer = EncryptTools.Decrypt(printer, true);
                ESC_POS_Write(Pulse(), printer);
                return ("pulse sucess!");
            }
            catch (Exception e)
            {
                return ("Couldn't pulse on this printer: " + e.Message + CRLF);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Initialize()
        {
            OutputData += ESC + "@";
        }

        /// <summary>
        /// Sends the ESC ! mode byte, which replaces font, emphasis, size and underline all at
        /// once.
        /// </summary>
        public static string SelectPrintModeD(int mode = MODE_FONT_A)
        {
            return ESC + "!" + Chr(mode);
        }

        public static void SelectPrintMode(int mode = MODE_FONT_A)
        {
            OutputData += SelectPrintModeD(mode);
        }

        /// <summary>
        /// ESC E turns emphasis on when the mode is 1 and off when it is 0.
        /// </summary>
        public static string SetTextBold(int mode = 1)
        {
            return ESC + "E" + Chr(mode);
        }

        /// <summary>
        /// Prints one line at GS ! size prn_LPTFont and then restores size 0; the size byte holds
        /// the width factor in the high nibble and the height factor in the low nibble.
        /// </summary>
        public static string SetFontSize(string CompanyName, int prn_LPTFont)
        {
            return GS + Chr(0x21) + Chr(prn_LPTFont) + CompanyName + CRLF + GS + Chr(0x21) +
                   Chr(0x0);
        }

        /// <summary>
        /// Packs the multipliers (1-8 each) as 16*(w-1)+(h-1): (2,2) gives 17 = 0x11, (1,2) gives
        /// 1, and (2,3) gives 18.
        /// </summary>
        public static string SetTextSizeD(int widthMultiplier, int heightMultiplier)
        {
            int multiplier = Convert.ToInt16(Math.Pow(2, 4)) * (widthMultiplier - 1) + (heightMultiplier - 1);
            return GS + "!" + Chr(multiplier);
        }

        public static void SetTextSize(int widthMultiplier, int heightMultiplier)
        {
            OutputData += SetTextSizeD(widthMultiplier, heightMultiplier);
        }

        public static string SetJustificationD(int justification = JUSTIFY_LEFT)
        {
            return ESC + "a" + Chr(justification);
        }

        public static void SetJustification(int justification = JUSTIFY_LEFT)
        {
            OutputData += SetJustificationD(justification);
        }

        public static void Text(string text)
        {
            OutputData += text;
        }

        /// <summary>
        /// 切纸
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string CutD(int mode = 1)
        {
            return GS + "V" + Chr(mode);
        }

        /// <summary>
        /// 切纸
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        public static string CutD(int mode = CUT_FULL, int lines = 3)
        {
            return GS + "V" + Chr(mode) + Chr(lines);
        }

        public static void Cut(int mode = CUT_FULL, int lines = 3)
        {
            OutputData += CutD(mode, lines);
        }

        /// <summary>
        /// One line or fewer, including zero and negatives, becomes a single LF; larger counts use
        /// ESC d n.
        /// </summary>
        public static string FeedD(int lines = 1)
        {
            return lines <= 1 ? LF : ESC + "d" + Chr(lines);
        }

        public static void Feed(int lines = 1)
        {
            OutputData += FeedD(lines);
        }

        /// <summary>
        /// Emphasized, double-height, centered text; justification is set back to left, but
        /// emphasis and the 1x2 size stay active for whatever follows.
        /// </summary>
        public static void Titlebig(string text)
        {
            SelectPrintMode(MODE_EMPHASIZED);
            SetTextSize(1, 2);
            SetJustification(JUSTIFY_CENTER);
            Text(Trans(text));
            SetJustification(JUSTIFY_LEFT);
        }

        /// <summary>
        /// Title adds no line break of its own, so it shares a line with a preceding big title
        /// unless that text carries its own break.
        /// </summary>
        public static void Title(string text)
        {
            SelectPrintMode(MODE_EMPHASIZED);
            SetTextSize(1, 1);
            SetJustification(JUSTIFY_CENTER);
            Text(Trans(text));
            SelectPrintMode(MODE_FONT_A);
            SetJustification(JUSTIFY_LEFT);
        }

        /// <summary>
        /// The literal backslash-n prefix becomes CRLF in Trans and ends the previous section's
        /// line before this text starts.
        /// </summary>
        public static void Txt(string text)
        {
            Text(Trans("\\n" + text));
            SelectPrintMode(MODE_FONT_A);
        }

        /// <summary>
        /// 2x2 right-aligned total; the size stays in effect for later sections until one sets it
        /// again.
        /// </summary>
        public static void Total(string text)
        {
            SetTextSize(2, 2);
            SetJustification(JUSTIFY_RIGHT);
            Text(Trans("\\n" + text));
            SetJustification(JUSTIFY_LEFT);
        }

        /// <summary>
        /// Inherits the current justification and leaves the 1x2 size active.
        /// </summary>
        public static void Foot(string text)
        {
            SetTextSize(1, 2);
            Text(Trans("\\n" + text));
        }

        public static void FootBig(string text)
        {
            SetTextSize(2, 3);
            Text(Trans("\\n" + text));
        }

        public static void TotalMin(string text)
        {
            SetTextSize(1, 2);
            SetJustification(JUSTIFY_RIGHT);
            Text(Trans("\\n" + text));
            SetJustification(JUSTIFY_LEFT);
        }

        /// <summary>
        /// Centering is not reset because the foot is the last section before the feed and cut.
        /// </summary>
        public static void FootCenter(string text)
        {
            SetJustification(JUSTIFY_CENTER);
            SetTextSize(1, 1);
            Text(Trans("\\n" + text));
        }

        /// <summary>
        /// 转换小票换行符
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string Trans(string text)
        {
            text = text.Replace("<br>", CRLF).Replace("\\\\n", CRLF).Replace("\\n", CRLF);
            return text;
        }

        /// <summary>
        /// ESC p pin t1 t2 with times in 2 ms units: pin 0 becomes '0', and the defaults 120/240 ms
        /// are sent as 60 and 120.
        /// </summary>
        public static string Pulse(int pin = 0, int on_ms = 120, int off_ms = 240)
        {
            return ESC + "p" + Chr(pin + 48) + Chr(on_ms / 2) + Chr(off_ms / 2);
        }

        /// <summary>
        /// ESC B followed by count and duration bytes; the parameter names give 1-9 as the intended
        /// range.
        /// </summary>
        public static string Beep(int numberOfBeeps1to9 = 3, int lengthOfSound1to9 = 1)
        {
            return ESC + "B" + Chr(numberOfBeeps1to9) + Chr(lengthOfSound1to9);
        }

        /// <summary>
        /// The stored name goes straight to ESC_POS_Write, which decrypts it there.
        /// </summary>
        public static string Prn_Beep(string printer)
        {
            try
            {
                Initialize();
                ESC_POS_Write(Beep(3, 1), printer);
                return ("Beep sucess!");
            }
            catch (Exception e)
            {
                return ("Couldn't Beep on this printer: " + e.Message + CRLF);
            }
        }

        /// <summary>
        /// Fixed label texts that PrintTicketEscpos reads by index 0-9 to build its header; the tax
        /// line joins indices 2 and 3.
        /// </summary>
        public static readonly string[] TitleString = new string[]
        {
            "CompanyName", "CompanyName2", "NIF:", "TaxNo", "Address", "City", "Region", "PostalCode", "Phone", "Fax",
            "foot_txt", "foot_txt2", "foot_txt3"
        };

        /// <summary>
        /// Runs a manual test on a thread-pool task: beeps the configured main printer, waits two
        /// seconds, prints a sample ticket containing the Spanish characters TransESpos converts,
        /// and logs the result text.
        /// </summary>
        public static async void 测试网络打印机()
        {
            Console.WriteLine("-1.Start 测试网络打印机");
            Console.WriteLine(await Task<string>.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                Prn_Beep(DORVOLIO.Models.Restaurant.GlobalValues.Create().CFG_Printer);
                System.Threading.Thread.Sleep(2000);
                Prn_txt("Print test", "小票打印测试", "支持西班牙语特殊字符 ñ Ñ á é í ó ú Á É Í Ó Ú", "99.56",
                                "Thank you", DORVOLIO.Models.Restaurant.GlobalValues.Create().CFG_Printer, "9100", false, false, false, true);
                return ("-1.测试网络打印机完成");
            }));
        }

        /// <summary>
        /// Builds a complete ticket as a local string rather than in OutputData: header chosen by
        /// PrnHead, the Details text, optional Code128 barcodes, feed lines, an optional NV logo,
        /// then a leading ESC @ and a closing GS V 1 cut. The result of ESC_POS_Write is returned.
        /// </summary>
        public static string PrintTicketEscpos(string printer, String Details, DateTime date1, DateTime date2, bool TaxNoWW, string PrinterType = "SPR-350", int PrnOneLineWords = 42, int prn_LPTFont = 42, bool prnTicketFootNvLogo = false,
            int PrnHead = 0, object multi_leng_str = null, string barcodeNo = "", bool TicketPrintHead1 = false, bool PrnHead1 = false, bool PrnHead2 = false, bool PrnHead2WhenFac = false, bool PrnNifAlways = false, bool ValeUseOtherTicket = false, int NumericUpDownEndTicket = 4)
        {
            printer = EncryptTools.Decrypt(printer, true);

            string CompanyNameW = TitleString[0];
            string CompanyName2W = TitleString[1];
            string TaxNoTitle = $"{TitleString[2]} {TitleString[3]}";
            string AddressW = TitleString[4];
            string CityW = TitleString[5];
            string RegionW = TitleString[6];
            string PostalCodeW = TitleString[7];
            string PhoneW = TitleString[8];
            string FaxW = TitleString[9];

            var dateNow1 = "";
            var dateNow2 = "";
            // Current time as "  HH:mm", stripped from the header when a date range is printed.
            string nowTime = $"  {DateTime.Now:HH:mm}";
            try
            {
                dateNow1 = date1.ToString("d-M-yyyy");
                dateNow2 = date2.ToString("d-M-yyyy");
            }
            catch (Exception)
            {
            }

            if (dateNow1.IndexOf("0:00") > 0)
            {
                dateNow1 = dateNow1.Replace("0:00", nowTime);
                dateNow2 = dateNow2.Replace("0:00", nowTime);
            }

            try
            {
                string head = "";
                string doubleLine = "";
                // Separator line of PrnOneLineWords '=' characters, e.g. 42 for the default width.
                doubleLine = doubleLine.PadRight(PrnOneLineWords, '=');
                try
                {
                    // With TicketPrintHead1 off, PrnHead is forced to 5, which adds no header
                    // text, so the head becomes just a CRLF.
                    if (!TicketPrintHead1)
                    {
                        PrnHead = 5;
                    }

                    // PrnHead 0 prints names, tax line, address, phone/fax, separator and date; 1
                    // prints names only; 2 prints names and tax line; 3-5 and any other value
                    // print nothing.
                    switch (PrnHead)
                    {
                        case 0:
                            if (PrnHead1)
                            {
                                // The company name is printed at GS ! prn_LPTFont size and the
                                // size is then reset to 0 for the following lines.
                                head = head + GS + Chr(0x21) + Chr(prn_LPTFont) + CompanyNameW + CRLF +
                                       GS + Chr(0x21) + Chr(0x0);
                            }

                            if (PrnHead2)
                            {
                                // With PrnHead2WhenFac set, the second name appears only when
                                // TaxNoWW is true.
                                if (PrnHead2WhenFac)
                                {
                                    if (TaxNoWW && !string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                            }

                            // The tax line prints when TaxNoWW is set or PrnNifAlways forces it.
                            if (TaxNoWW || PrnNifAlways)
                            {
                                head = head + TaxNoTitle + CRLF;
                            }

                            head = head + AddressW + "," + CityW + CRLF;
                            head = head + PostalCodeW + " " + RegionW + CRLF;
                            try
                            {
                                if (PhoneW.Length > 0)
                                    head = head + "Tel_txt: " + PhoneW;
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                if (FaxW.Length > 0)
                                    head = head + "  Fax_txt: " + FaxW;
                            }
                            catch (Exception)
                            {
                            }

                            head += CRLF;
                            head = head + doubleLine + CRLF;
                            head = head + "date_txt: " + dateNow1;
                            // For a range, any current-time text is removed from the head and " -
                            // " plus the end date is appended.
                            if (dateNow1 != dateNow2)
                                head = head.Replace(nowTime, "") + "  -  " + dateNow2;

                            break;
                        case 1:
                            if (PrnHead1)
                            {
                                head = head + GS + Chr(0x21) + Chr(prn_LPTFont) + CompanyNameW + CRLF +
                                       GS + Chr(0x21) + Chr(0x0);
                            }

                            if (PrnHead2)
                            {
                                if (PrnHead2WhenFac)
                                {
                                    if (TaxNoWW && !string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                            }

                            break;
                        case 2:
                            if (PrnHead1)
                            {
                                head = head + GS + Chr(0x21) + Chr(prn_LPTFont) + CompanyNameW + CRLF +
                                       GS + Chr(0x21) + Chr(0x0);
                            }

                            if (PrnHead2)
                            {
                                if (PrnHead2WhenFac)
                                {
                                    if (TaxNoWW && !string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(CompanyName2W))
                                        head = head + CompanyName2W + CRLF;
                                }
                            }

                            if (TaxNoWW || PrnNifAlways)
                            {
                                head = head + TaxNoTitle + CRLF;
                            }

                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                    }

                    // Every branch ends the header with a CRLF, so Details starts on a fresh line.
                    head += CRLF;
                }
                catch (Exception)
                {
                }

                // The ticket barcode is added only when Details contains the case-sensitive
                // markers "No.ser" or "NO.COD."; if both appear, two barcodes print, the second
                // with GS w 2 module width.
                if (barcodeNo.Length > 0)
                {
                    if (Details.IndexOf("No.ser") != -1)
                    {
                        Details = Details + CRLF + GS + "H2" + //HRI 位置为2 BARCODE 下方
                                  GS + "k" + Chr(BARCODE_CODE128) + Chr(barcodeNo.Length + 2) + Chr(0x7b) + Chr(0x42) +
                                  barcodeNo;
                    }

                    if (Details.IndexOf("NO.COD.") != -1)
                    {
                        Details = Details + CRLF + GS + "H2" + //HRI 位置为2 BARCODE 下方
                                  GS + "w" + Chr(2) + //宽度
                                  GS + "k" + Chr(BARCODE_CODE128) + Chr(barcodeNo.Length + 2) + Chr(0x7b) + Chr(0x42) +
                                  barcodeNo;
                    }

                    //发票条码不使用第二张条码
                    if (!ValeUseOtherTicket)
                        barcodeNo = "";
                }

                // The static parking text is printed as a Code128 barcode and then cleared, so it
                // appears on one ticket only.
                if (ParkingBarcodeExitTxt.Length > 0)
                {
                    Details = Details + CRLF +
                              GS + "H2" +
                              GS + "w" + Chr(2) + //宽度
                              GS + "k" + Chr(BARCODE_CODE128) + Chr(ParkingBarcodeExitTxt.Length + 2) + Chr(0x7b) +
                              Chr(0x42) + ParkingBarcodeExitTxt;
                    ParkingBarcodeExitTxt = "";
                }

                head += Details + CRLF;
                var init = ESC + "@";
                string feedLines = "";
                try
                {
                    // The loop runs from 0 through NumericUpDownEndTicket inclusive: the default 4
                    // adds 5 CRLFs, and the final assembly adds 2 more.
                    for (int ii = 0; ii <= NumericUpDownEndTicket; ii++)
                    {
                        feedLines = feedLines + CRLF;
                    }
                }
                catch (Exception)
                {
                }

                // The NV logo command follows the details and precedes the feed lines, so the logo
                // prints at the foot of the ticket.
                if (prnTicketFootNvLogo)
                {
                    head = PrnNVlogo(head);
                }

                // ESC @ first clears any modes left by earlier jobs; GS V 1 ends the ticket with a
                // one-byte-form cut.
                head = init + head + feedLines + CRLF + CRLF + GS + "V" + Chr(1);
                return ESC_POS_Write(head, printer);
            }
            catch (Exception e)
            {
                return "ERR:" + e.Message;
            }
        }

        /// <summary>
        /// Same section order as Prn_txt, but null-safe through IsNullOrWhiteSpace, with a beep
        /// count, a second foot and a cloud route. It returns a two-element array holding a status
        /// text and the built OutputData, so callers also get the raw commands.
        /// </summary>
        public static string[] PrnTicket(Rservice service = null, string titleBig = null, string title = null, string txt = null, string total = null,
            string foot = null, string printerName = null, string port = "9100", bool footOption = false, bool totalOption = false, bool printCookFontSize = false, int numberOfBeeps1to9 = 0, string foot2 = null)
        {
            try
            {
                OutputData = "";
                Initialize();
                // Beep length uses its default of 1; the count is sent as given.
                if (numberOfBeeps1to9 > 0)
                    OutputData += Beep(numberOfBeeps1to9);
                if (!string.IsNullOrWhiteSpace(titleBig))
                    Titlebig(titleBig);
                if (!string.IsNullOrWhiteSpace(title))
                    Title(title);
                if (!string.IsNullOrWhiteSpace(txt))
                    Txt(txt);
                if (!string.IsNullOrWhiteSpace(total))
                {
                    if (totalOption)
                        TotalMin(total);
                    else
                        Total(total);
                }

                if (!string.IsNullOrWhiteSpace(foot))
                {
                    if (footOption)
                        FootCenter(foot);
                    else if (printCookFontSize)
                        FootBig(foot);
                    else
                        Foot(foot);
                }
                // The second foot uses centered or normal size only; printCookFontSize does not
                // apply to it.
                if (!string.IsNullOrWhiteSpace(foot2))
                {
                    if (footOption)
                        FootCenter(foot2);
                    else
                        Foot(foot2);
                }

                Feed(4);
                Cut(CUT_FULL, 3);
                // When the CloudPrint member is set, the commands are wrapped in a ‰-delimited
                // "prn" message with the configured cloud printer name and passed to its 聊天 method
                // instead of being sent locally.
                if (CloudPrint != null)
                {
                    CloudPrint.聊天($"‰prn‰{service.GetConfig(ConfigKey.CloudPrintName)}‰{OutputData}‰end");
                }
                else
                {
                    string msg_ret = ESC_POS_Write(OutputData, printerName);
                    // An "ERR:" result from ESC_POS_Write is returned as the status together with
                    // the commands.
                    if (msg_ret.StartsWith("ERR:"))
                    {
                        return new[] { msg_ret, OutputData };
                    }
                }

                return new[] { "Print sucess!", OutputData };
            }
            catch (Exception e)
            {
                return new[] { "Couldn't print to this printer: " + e.Message + Environment.NewLine, OutputData };
            }
        }
    }
}
