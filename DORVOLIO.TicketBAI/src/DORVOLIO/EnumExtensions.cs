/*
 * Reflection helpers that turn enum values into display text, two-digit codes, and
 * name/number/description triples for option lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DORVOLIO
{
    public static class EnumExtensions
    {
        /// <summary>
        /// 枚举的[Description]文字, 没有则用名称
        /// </summary>
        public static string GetEnumName(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            // GetField returns null for a name that is no single member, such as a combined flags
            // value, and a member may lack Description; in both cases the name text is returned.
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
        }

        /// <summary>
        /// 枚举的数值, 两位数字
        /// </summary>
        public static string IntToD2(this Enum value) => Convert.ToInt32(value).ToString("D2");

        /// <summary>
        /// 每个成员: 名称, 数值, 描述
        /// </summary>
        public static IEnumerable<List<string>> GetEnumValueAndDescriptions(Type enumType) =>
            Enum.GetValues(enumType).Cast<Enum>().Select(a => new List<string> { a.ToString(), Convert.ToInt64(a).ToString(), a.GetEnumName() });
    }
}
