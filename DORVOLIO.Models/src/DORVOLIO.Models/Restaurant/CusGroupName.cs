/*
 * Names a customer group and carries a flag for using the second price. Because serialization is
 * OptIn, Newtonsoft writes only the members marked JsonProperty.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Restaurant;

[JsonObject(MemberSerialization.OptIn)]
public class CusGroupName : Dto.DataTableBase
{
    private int cusGroupID;
    private string cusGroupname;
    private bool? usePrice2;

    /// <summary>
    /// Identity key, hidden in the generated table and read-only in both the add and edit forms.
    /// </summary>
    [JsonProperty, AutoGenerateColumn(Order = -1, Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true), Column(IsIdentity = true), DisplayName("ID")]
    public int CusGroupID
    {
        get
        {
            return cusGroupID;
        }
        set
        {
            if (cusGroupID == value)
            {
                return;
            }
            cusGroupID = value;
            OnPropertyChanged("CusGroupID");
        }
    }

    [JsonProperty, DisplayName("分组名称"), Column(StringLength = 128)]
    public string CusGroupname
    {
        get
        {
            return cusGroupname;
        }
        set
        {
            if (string.Equals(cusGroupname, value, StringComparison.Ordinal))
            {
                return;
            }
            cusGroupname = value;
            OnPropertyChanged("CusGroupname");
        }
    }
    [JsonProperty, DisplayName("使用价格2")]
    public bool? UsePrice2 {
        // Never returns null: an unset field reads as false.
        get { return usePrice2 ?? false;  }
        set { 
            // Compares the raw field, which starts null: writing false then stores false and
            // reports a change, though the getter already read false. A null write is stored as
            // false.
            if (usePrice2 == value) return;
            usePrice2 = value ?? false;
            OnPropertyChanged("UsePrice2");
        }
    }
}
