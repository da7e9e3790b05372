/*
 * Provides shared helpers: invariant-culture number parsing and formatting, line-by-line building
 * of receipt text, and AES handling of stored settings. Encryption uses the key and IV strings
 * from Rservice, and decryption is handed to Rservice.DecryptByAES. Decrypt can return its input
 * unchanged, so values saved as plain text still load. SaveAttribute marks properties with the
 * name they are saved under in the settings file.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using DORVOLIO.Restaurant;

namespace DORVOLIO
{
    /// <summary>
    /// 数字与对象转换
    /// </summary>
    public static class ObjectExtensions
    {
        public static bool IsNum(this string value) => decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
        /// <summary>
        /// Strings are parsed with the invariant culture, so "1,234.5" gives 1234.5. A null value
        /// gives 0.
        /// </summary>
        public static decimal ToDecimal(this object value) => value is string s ? decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture) : Convert.ToDecimal(value ?? 0);
        /// <summary>
        /// String input goes through decimal and the cast drops the fraction, so "12.7" gives 12. A
        /// double goes to Convert.ToInt32, which rounds half to even, so 12.5 gives 12.
        /// </summary>
        public static int ToInt(this object value) => value is string s ? (int)s.ToDecimal() : Convert.ToInt32(value ?? 0);
        /// <summary>
        /// 右对齐的金额: 宽度, 小数位
        /// </summary>
        public static string Format2Num(this decimal value, int width, int decimals = 2) => value.ToString("N" + decimals).PadLeft(width);
    }

    /// <summary>
    /// 拼接小票文字
    /// </summary>
    public static class ObjectUtils
    {
        public static void AddNewLine(ref string text, string line, bool addempty = false)
        {
            // Empty or null lines are skipped unless addempty is true; then only a newline is
            // added.
            if (!string.IsNullOrEmpty(line) || addempty)
            {
                text += line + Environment.NewLine;
            }
        }

        public static void AddNewBlankLine(ref string text) => text += Environment.NewLine;
    }
}

namespace DORVOLIO.Model
{
    /// <summary>
    /// 加密的设置值 (打印机名, 密码, 本地令牌)
    /// </summary>
    public static class EncryptTools
    {
        /// <summary>
        /// 解密; 不是密文时 ignoreError 返回原文
        /// </summary>
        public static string Decrypt(string text, bool ignoreError)
        {
            // The exception filter only catches when ignoreError is true, so otherwise decryption
            // errors reach the caller.
            try
            {
                return CryptAES.DecryptByAES(text);
            }
            catch (Exception) when (ignoreError)
            {
                return text;
            }
        }

        public static class CryptAES
        {
            public static string EncryptByAES(string input)
            {
                // Null or empty input is returned as it is, without being encrypted.
                if (string.IsNullOrEmpty(input)) return input;
                using var aes = Aes.Create();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // The key and IV are the UTF-8 bytes of the Rservice strings, so the key must
                // encode to 16, 24 or 32 bytes and the IV to 16 bytes.
                var encryptor = aes.CreateEncryptor(Encoding.UTF8.GetBytes(Rservice.Decrypt_Key), Encoding.UTF8.GetBytes(Rservice.Decrypt_AES_IV));
                var bytes = Encoding.UTF8.GetBytes(input);
                // The Base64 cipher text is what DecryptByAES takes back in.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }

            public static string DecryptByAES(string input) => Rservice.DecryptByAES(input);
        }
    }
}

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 保存到设置文件的名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SaveAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}
