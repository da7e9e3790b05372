using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
public class extradiariolista : DataTableBase
{

    private DateTime db;
    [JsonProperty()]
    [Column(DbType = "date", IsPrimary = true)]
    public DateTime Fecha
    {
        get => this.db;
        set
        {
            if (this.db == value)
                return;
            this.db = value;
            this.OnPropertyChanged(nameof(Fecha));
        }
    }

    private uint dc;
    [JsonProperty()]
    public uint ExtraDiarioListaNo
    {
        get => this.dc;
        set
        {
            if (this.dc == value)
                return;
            this.dc = value;
            this.OnPropertyChanged(nameof(ExtraDiarioListaNo));
        }
    }

}
