/*
 * Supplies printer control strings built from character codes, such as ESC.
 */
using System;

namespace DORVOLIO

{
    public class Tickets
    {
        public static string Chr(int AsciiCode)
        {
            return Convert.ToChar(AsciiCode).ToString();
        }
        public readonly string ESC = Chr(27);
    }
    
}
