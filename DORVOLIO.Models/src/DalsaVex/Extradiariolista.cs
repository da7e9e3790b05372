/*
 * Maps a row, keyed by a date, that holds a single unsigned number. It uses the same
 * compare-store-notify setters and opt-in JSON as the other entity classes.
 */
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

    /// <summary>
    /// FreeSql treats Fecha alone as the key on a date column, so two instances on the same day
    /// address the same row whatever their time of day.
    /// </summary>
    private DateTime _fecha;
    [JsonProperty()]
    [Column(DbType = "date", IsPrimary = true)]
    public DateTime Fecha
    {
        get => this._fecha;
        set
        {
            if (this._fecha == value)
                return;
            this._fecha = value;
            this.OnPropertyChanged(nameof(Fecha));
        }
    }

    private uint _extraDiarioListaNo;
    [JsonProperty()]
    public uint ExtraDiarioListaNo
    {
        get => this._extraDiarioListaNo;
        set
        {
            if (this._extraDiarioListaNo == value)
                return;
            this._extraDiarioListaNo = value;
            this.OnPropertyChanged(nameof(ExtraDiarioListaNo));
        }
    }

}
