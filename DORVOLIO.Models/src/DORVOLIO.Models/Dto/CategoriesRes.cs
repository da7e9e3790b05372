/*
 * Extends CategoriesBase with the Categories columns for three cook-ticket print flags and a print
 * group. The flags are nullable in the model but never read as null: each getter turns null into
 * false, and the backing fields also start at false.
 */
using Newtonsoft.Json;
using FreeSql.DataAnnotations;
using BootstrapBlazor.Components;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto;
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesRes : CategoriesBase
{
    private bool? _PrintCookTicket = false;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [DisplayName("厨单")]
    public bool? PrintCookTicket
    {
        get => _PrintCookTicket ?? false;
        set
        {
            // Compares the raw field, so changing a stored false to null raises a notification
            // even though the property still reads false.
            if (_PrintCookTicket == value) return;
            _PrintCookTicket = value;
            OnPropertyChanged(nameof(PrintCookTicket));
        }
    }

    private bool? _PrintCookTicket2 = false;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [DisplayName("厨单II")]
    public bool? PrintCookTicket2
    {
        get => _PrintCookTicket2 ?? false;
        set
        {
            if (_PrintCookTicket2 == value) return;
            _PrintCookTicket2 = value;
            OnPropertyChanged(nameof(PrintCookTicket2));
        }
    }

    private bool? _PrintCookTicketII = false;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [DisplayName("厨单III")]
    public bool? PrintCookTicketII
    {
        get => _PrintCookTicketII ?? false;
        set
        {
            if (_PrintCookTicketII == value) return;
            _PrintCookTicketII = value;
            OnPropertyChanged(nameof(PrintCookTicketII));
        }
    }

    private int? printGroup;

    /// <summary>
    /// Has no AutoGenerateColumn attribute, so generated grids use their default column settings
    /// for it, unlike the hidden flags.
    /// </summary>
    [JsonProperty]
    [DisplayName("打印分组")]
    public int? PrintGroup
    {
        get => printGroup;
        set
        {
            if (printGroup == value) return;
            printGroup = value;
            OnPropertyChanged(nameof(PrintGroup));
        }
    }
}
