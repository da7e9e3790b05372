/*
 * Represents a coded name entry with an int key and a string label, with setters that raise change
 * notifications only on real changes. Instances are built empty, from a code and a name, or from a
 * code alone, and InitDates supplies a preset list of such pairs. OptIn serialization writes only
 * ID and Name to JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity;

[JsonObject(MemberSerialization.OptIn)]
public class ColorSizeList : DataTableBase
{
    private int _id;
    private string _Name;

    public ColorSizeList()
    {
    }

    /// <summary>
    /// Assigns through the properties, so each value passes the unchanged-value check and raises a
    /// notification unless it equals the field's default.
    /// </summary>
    public ColorSizeList(int code, string name)
    {
        ID   = code;
        Name = name;
    }

    /// <summary>
    /// Uses the code's decimal text as the name, e.g. code 23 gives Name "23".
    /// </summary>
    public ColorSizeList(int code)
    {
        ID   = code;
        Name = code.ToString();
    }

    /// <summary>
    /// Marked as the primary key without identity, so the caller must supply the code rather than
    /// have it generated.
    /// </summary>
    [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
    [Required(ErrorMessage = "{0}不能为空")]
    [JsonProperty]
    [Column(IsPrimary = true)]
    [DisplayName("代号")]
    public int ID
    {
        get => _id;
        set
        {
            if (_id == value) return;
            _id = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Required rejects null, empty and whitespace-only names, and formats the message with the
    /// display name.
    /// </summary>
    [Required(ErrorMessage = "{0}不能为空")]
    [JsonProperty]
    [DisplayName("型号颜色")]
    public string Name
    {
        get => _Name;
        set
        {
            if (string.Equals(_Name, value, StringComparison.Ordinal)) return;
            _Name = value;
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// Returns a new list on every call, so callers may change it freely. The codes skip values (26
    /// is absent) and are not in name order. Several names keep a leading space, so ordinal
    /// comparison sees " 5" and "5" as different.
    /// </summary>
    public static List<ColorSizeList> InitDates()
    {
        return new List<ColorSizeList>
        {
            new(11, "XS"),
            new(12, "S/M"),
            new(13, "S"),
            new(14, "M/L"),
            new(15, "M"),
            new(16, "L/XL"),
            new(17, "L"),
            new(18, "XL/XXL"),
            new(19, "XL"),
            new(20, "XXL/3XL"),
            new(21, "XXL"),
            new(22, "3XL/4XL"),
            new(23, "3XL"),
            new(24, "4XL/5XL"),
            new(25, "4XL"),
            new(27, "5XL"),
            new(49, "T1"),
            new(51, "T2"),
            new(53, "T3"),
            new(55, "T4"),
            new(57, "T5"),
            new(59, "T6"),
            new(61, "1-2M"),
            new(62, "3-4M"),
            new(63, "5-6M"),
            new(64, "7-8M"),
            new(65, "9-10M"),
            new(66, "11-12M"),
            new(67, "13-14M"),
            new(68, "15-16M"),
            new(69, "17-18M"),
            new(70, "19-20M"),
            new(71, "21-22M"),
            new(72, "23-24M"),
            new(73, "25-26M"),
            new(74, "27-28M"),
            new(75, "29-30M"),
            new(76, "31-32M"),
            new(77, "33-34M"),
            new(78, "35-36M"),
            new(79, " 5"),
            new(81, "5 1/2"),
            new(82, "2A"),
            new(83, " 6"),
            new(84, "4A"),
            new(85, "6A"),
            new(86, "6 1/2"),
            new(87, " 7"),
            new(88, "8A"),
            new(89, "7 1/2"),
            new(90, "10A"),
            new(91, " 8"),
            new(92, "12A"),
            new(93, "8 1/2"),
            new(94, "14A"),
            new(95, "9"),
            new(96, "16A"),
            new(97, "9 1/2"),
            new(98, "18A"),
            new(99, "U")
        };
    }
}
