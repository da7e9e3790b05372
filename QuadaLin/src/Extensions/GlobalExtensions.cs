/*
 * Converts loosely typed setting values to bool or int, and checks and formats numeric keypad
 * text, parsing numbers with the current culture.
 */
using System.Globalization;

/// <summary>
/// 设置值的类型转换
/// </summary>
public static class GlobalExtensions
{
    /// <summary>
    /// Trimmed text is accepted as true/false in any letter case, or as "1" or "0". Null or any
    /// other text gives null, or a FormatException when throwOnError is set.
    /// </summary>
    public static bool? ToBool(this object? value, bool throwOnError = false)
    {
        var text = value?.ToString()?.Trim();
        if (bool.TryParse(text, out var b)) return b;
        if (text == "1") return true;
        if (text == "0") return false;
        return throwOnError ? throw new FormatException(text) : null;
    }

    public static int ToInt(this object? value, bool throwOnError = false)
    {
        var text = value?.ToString()?.Trim();
        // Parsed as a decimal and then cast, so "12.7" gives 12 in a culture that uses "." for
        // decimals, and the cast cuts toward zero. A value outside the int range throws
        // OverflowException even without throwOnError.
        if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d)) return (int)d;
        return throwOnError ? throw new FormatException(text) : 0;
    }
}

/// <summary>
/// 数字键盘的输入
/// </summary>
public static class StringExt
{
    public static bool IsNumeric(this string? value) => decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out _);

    /// <summary>
    /// 按当前文化格式化为指定小数位
    /// </summary>
    public static string FormatNum2(this string value, int decimals) => decimal.Parse(value, NumberStyles.Number, CultureInfo.CurrentCulture).ToString("F" + decimals, CultureInfo.CurrentCulture);
}
