// Stand-in for the small console-colour helper (ColoredText) the service writes its logs with: ANSI colour codes.
public static class ColoredTextExtensions
{
    public const string Reset = "\u001b[0m";
    public static string Green(this string text) => $"\u001b[32m{text}{Reset}";
    public static string Orange(this string text) => $"\u001b[38;5;208m{text}{Reset}";
    public static string Bright(this string text) => $"\u001b[1m{text}{Reset}";
}

/// <summary>Colours all console output until disposed.</summary>
public sealed class ColoredTextRegion : IDisposable
{
    public static ColoredTextRegion Create(Func<string, string> style)
    {
        var sample = style("\0");
        Console.Write(sample[..sample.IndexOf('\0')]);
        return new ColoredTextRegion();
    }
    public void Dispose() => Console.Write(ColoredTextExtensions.Reset);
}
