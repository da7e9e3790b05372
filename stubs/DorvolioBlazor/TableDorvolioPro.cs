// Stand-in for the author's CRUD grid TableDorvolioPro / RaldeVio (not to be had here).
using Microsoft.AspNetCore.Components;

namespace DorvolioBlazor.Components
{
    public class NullClass { }

    public class TableDorvolioPro<TItem, ItemDetails, ItemDetailsII, ItemDetailsIII> : ComponentBase
        where TItem : class, new()
        where ItemDetails : class, new()
        where ItemDetailsII : class, new()
        where ItemDetailsIII : class, new()
    {
    }
}

namespace CytaTro.Components
{
    public class NullClass : DorvolioBlazor.Components.NullClass { }

    public class RaldeVio<TItem, ItemDetails, ItemDetailsII, ItemDetailsIII> : DorvolioBlazor.Components.TableDorvolioPro<TItem, ItemDetails, ItemDetailsII, ItemDetailsIII>
        where TItem : class, new()
        where ItemDetails : class, new()
        where ItemDetailsII : class, new()
        where ItemDetailsIII : class, new()
    {
    }
}
