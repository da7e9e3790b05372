// Stand-in for the author's CRUD grid TableDorvolioPro (not to be had here): BootstrapBlazor's Table<TItem>
// with its columns generated from [AutoGenerateColumn] plus the page's TableColumns, querying, searching, filtering,
// sorting and paging through FreeSql, and adding, editing and deleting by primary key. Only the parameters the pages pass.
using System.Linq.Expressions;
using System.Reflection;
using BootstrapBlazor.Components;
using Densen.DataAcces;
using FreeSql;
using FreeSql.DataAnnotations;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using static System.Linq.Expressions.Expression;

namespace DorvolioBlazor.Components
{
    /// <summary>As a detail type: no details.</summary>
    public class NullClass { }

    /// <summary>
    /// A CRUD grid over <typeparamref name="TItem"/>. <typeparamref name="ItemDetails"/> (unless <see cref="NullClass"/>) gives
    /// each row a read-only table of the details whose <see cref="FieldD"/> equals the row's <see cref="Field"/>.
    /// ItemDetailsII/III are not used.
    /// </summary>
    public class TableDorvolioPro<TItem, ItemDetails, ItemDetailsII, ItemDetailsIII> : ComponentBase
        where TItem : class, new()
        where ItemDetails : class, new()
        where ItemDetailsII : class, new()
        where ItemDetailsIII : class, new()
    {
        [Inject] private FsqlCloud Cloud { get; set; } = default!;

        /// <summary>Database key: null or "main" = the app's main database, else a key registered in <see cref="FsqlCloud"/>.</summary>
        [Parameter] public string? ConnectionString { get; set; }
        /// <summary>Fixed condition of every query.</summary>
        [Parameter] public Expression<Func<TItem, bool>>? WhereLamda { get; set; }
        /// <summary>Navigation properties to load with the rows.</summary>
        [Parameter] public List<string>? IncludeByPropertyNames { get; set; }
        /// <summary>Default order, e.g. "OrderID desc"; applied after the order the user picks.</summary>
        [Parameter] public List<string>? OrderByPropertyName { get; set; }
        /// <summary>Hides add, edit and delete.</summary>
        [Parameter] public bool IsReadonly { get; set; }
        /// <summary>Called before an add or edit is saved; what it returns is saved.</summary>
        [Parameter] public Func<TItem, ItemChangedType, Task<TItem>>? SaveAsync { get; set; }
        /// <summary>Called after an add, edit or delete.</summary>
        [Parameter] public Func<Task>? OnAfterModifyAsync { get; set; }
        /// <summary>Extra or overriding columns.</summary>
        [Parameter] public RenderFragment<TItem>? TableColumns { get; set; }

        [Parameter] public bool IsPagination { get; set; }
        [Parameter] public int PageItems { get; set; } = 20;
        [Parameter] public bool IsFixedHeader { get; set; }
        [Parameter] public int? Height { get; set; }
        [Parameter] public ScrollMode ScrollMode { get; set; }
        /// <summary>Accepted; no scroll-mode buttons are shown.</summary>
        [Parameter] public bool ShowScrollModeButtons { get; set; }
        [Parameter] public bool AllowDragColumn { get; set; }
        [Parameter] public bool AllowResizing { get; set; }
        [Parameter] public bool ShowColumnList { get; set; }
        [Parameter] public bool IsMultipleSelect { get; set; }
        [Parameter] public int? EditDialogItemsPerRow { get; set; }
        [Parameter] public bool ShowDefaultButtons { get; set; } = true;
        [Parameter] public bool ShowDeleteButton { get; set; } = true;
        [Parameter] public bool ShowExtendDeleteButton { get; set; } = true;
        [Parameter] public bool ShowAdvancedSearch { get; set; } = true;

        /// <summary>Master/detail: show the detail rows.</summary>
        [Parameter] public bool ShowDetailRowS { get; set; }
        /// <summary>Master/detail: property of <typeparamref name="TItem"/> that the details point to.</summary>
        [Parameter] public string? Field { get; set; }
        /// <summary>Master/detail: property of <typeparamref name="ItemDetails"/> that points to the master.</summary>
        [Parameter] public string? FieldD { get; set; }
        /// <summary>Accepted; the detail rows are always read-only.</summary>
        [Parameter] public bool SubIsReadonly { get; set; } = true;

        static readonly PropertyInfo? Key = KeyOf(typeof(TItem));
        static readonly TItem Blank = new();
        readonly Dictionary<object, List<ItemDetails>> _details = new();
        readonly ColumnCatcher _pageColumns = new();

        /// <summary>Collects the page's TableColumns (BootstrapBlazor drops those whose property is [AutoGenerateColumn(Ignore = true)]).</summary>
        sealed class ColumnCatcher : IColumnCollection { public List<ITableColumn> Columns { get; } = new(); }

        IFreeSql Fsql => string.IsNullOrEmpty(ConnectionString) || ConnectionString == "main" ? DORVOLIO.Restaurant.Startup.fsql : Cloud.Use(ConnectionString);

        /// <summary>Key = the [Column(IsPrimary)] property, else the IsIdentity one, else ID/Id.</summary>
        static PropertyInfo? KeyOf(Type t)
        {
            var ps = t.GetProperties();
            return ps.FirstOrDefault(p => p.GetCustomAttribute<ColumnAttribute>()?.IsPrimary == true)
                ?? ps.FirstOrDefault(p => p.GetCustomAttribute<ColumnAttribute>()?.IsIdentity == true)
                ?? ps.FirstOrDefault(p => p.Name is "ID" or "Id");
        }

        /// <summary>A scalar property stored in the table (so it can be searched, filtered and sorted in SQL).</summary>
        static PropertyInfo? Mapped(Type t, string? name) =>
            name != null && t.GetProperty(name) is { CanRead: true, CanWrite: true } p && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))
            && p.GetCustomAttribute<ColumnAttribute>()?.IsIgnore != true ? p : null;

        /// <summary>a => a.Prop == value, the value converted to the property's type.</summary>
        static Expression<Func<T, bool>> Match<T>(PropertyInfo p, object? value)
        {
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            var a = Parameter(typeof(T), "a");
            var v = value == null ? null : t.IsEnum ? Enum.ToObject(t, value) : System.Convert.ChangeType(value, t);
            return Lambda<Func<T, bool>>(Equal(Property(a, p), Constant(v, p.PropertyType)), a);
        }

        static ISelect<TItem> OrderBy(ISelect<TItem> q, string? name, bool desc)
        {
            if (Mapped(typeof(TItem), name) is not { } p) return q;
            var a = Parameter(typeof(TItem), "a");
            var m = typeof(ISelect<TItem>).GetMethod(desc ? nameof(ISelect<TItem>.OrderByDescending) : nameof(ISelect<TItem>.OrderBy))!.MakeGenericMethod(p.PropertyType);
            return (ISelect<TItem>)m.Invoke(q, [Lambda(Property(a, p), a)])!;
        }

        /// <summary>"Name", "Name desc" or "Name asc".</summary>
        static ISelect<TItem> OrderBy(ISelect<TItem> q, string sort)
        {
            var parts = sort.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 0 ? q : OrderBy(q, parts[0], parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase));
        }

        Task<QueryData<TItem>> OnQueryAsync(QueryPageOptions o)
        {
            var q = Fsql.Select<TItem>().WhereIf(WhereLamda != null, WhereLamda).Where(o.ToFilterLambda<TItem>());
            foreach (var name in IncludeByPropertyNames ?? []) q = q.IncludeByPropertyNameIf(true, name);
            var total = q.Count();
            if (o.SortOrder != SortOrder.Unset) q = OrderBy(q, o.SortName, o.SortOrder == SortOrder.Desc);
            foreach (var s in o.SortList.Concat(OrderByPropertyName ?? [])) q = OrderBy(q, s);
            if (o.IsVirtualScroll) q = q.Skip(o.StartIndex).Take(o.PageItems);
            else if (o.IsPage) q = q.Skip((o.PageIndex - 1) * o.PageItems).Take(o.PageItems);
            _details.Clear();
            return Task.FromResult(new QueryData<TItem>
            {
                Items = q.ToList(), TotalCount = (int)total,
                IsSorted = true, IsFiltered = true, IsSearch = true, IsAdvanceSearch = true,
            });
        }

        /// <summary>
        /// The page's columns are shown even when the model hides (Visible = false) or drops (Ignore) that property;
        /// columns of stored properties can be sorted and filtered, stored text columns are searched.
        /// </summary>
        Task OnColumnCreating(List<ITableColumn> columns)
        {
            foreach (var own in _pageColumns.Columns)
            {
                var col = columns.Find(c => c.GetFieldName() == own.GetFieldName());
                if (col == null) columns.Add(col = own);
                col.Visible = true;
            }
            foreach (var col in columns)
                if (Mapped(typeof(TItem), col.GetFieldName()) is { } p)
                {
                    col.Sortable = true;
                    col.Filterable = true;
                    if (p.PropertyType == typeof(string)) col.Searchable = true;
                }
            return Task.CompletedTask;
        }

        /// <summary>Advanced search: a stored property counts only when its value differs from a new item's (0 is no condition).</summary>
        List<SearchFilterAction> AdvancedSearchFilter(PropertyInfo p, TItem model)
        {
            var v = p.GetValue(model);
            return v == null || v is "" || Equals(v, p.GetValue(Blank)) || Mapped(typeof(TItem), p.Name) == null ? []
                : [new SearchFilterAction(p.Name, v, v is string ? FilterAction.Contains : FilterAction.Equal)];
        }

        async Task<bool> OnSaveAsync(TItem item, ItemChangedType changedType)
        {
            if (SaveAsync != null) item = await SaveAsync(item, changedType) ?? item;
            try
            {
                if (changedType == ItemChangedType.Add) Fsql.Insert(item).ExecuteAffrows();
                else Fsql.Update<TItem>().SetSource(item).ExecuteAffrows();
            }
            catch (Exception e)
            {
                Console.WriteLine($"TableDorvolioPro<{typeof(TItem).Name}>: save failed: {e.Message}");
                return false;
            }
            if (OnAfterModifyAsync != null) await OnAfterModifyAsync();
            return true;
        }

        async Task<bool> OnDeleteAsync(IEnumerable<TItem> items)
        {
            if (Key == null) return false;
            foreach (var item in items) Fsql.Delete<TItem>().Where(Match<TItem>(Key, Key.GetValue(item))).ExecuteAffrows();
            if (OnAfterModifyAsync != null) await OnAfterModifyAsync();
            return true;
        }

        bool HasDetails => ShowDetailRowS && !typeof(NullClass).IsAssignableFrom(typeof(ItemDetails))
            && typeof(TItem).GetProperty(Field ?? "") != null && typeof(ItemDetails).GetProperty(FieldD ?? "") != null;

        /// <summary>The details of <paramref name="row"/>, read once per page of rows.</summary>
        List<ItemDetails> Details(TItem row)
        {
            var value = typeof(TItem).GetProperty(Field!)!.GetValue(row);
            if (value == null) return [];
            if (!_details.TryGetValue(value, out var list))
                _details[value] = list = Fsql.Select<ItemDetails>().Where(Match<ItemDetails>(typeof(ItemDetails).GetProperty(FieldD!)!, value)).ToList();
            return list;
        }

        protected override void BuildRenderTree(RenderTreeBuilder b)
        {
            var editable = !IsReadonly;
            if (TableColumns != null)
            {
                b.OpenComponent<CascadingValue<IColumnCollection>>(0);
                b.AddAttribute(1, "Value", _pageColumns);
                b.AddAttribute(2, "IsFixed", true);
                b.AddAttribute(3, "ChildContent", TableColumns(new TItem()));
                b.CloseComponent();
            }
            b.OpenComponent<Table<TItem>>(4);
            b.AddAttribute(5, "AutoGenerateColumns", true);
            b.AddAttribute(6, "TableColumns", TableColumns);
            b.AddAttribute(7, "OnColumnCreating", (Func<List<ITableColumn>, Task>)OnColumnCreating);
            b.AddAttribute(8, "OnQueryAsync", (Func<QueryPageOptions, Task<QueryData<TItem>>>)OnQueryAsync);
            b.AddAttribute(9, "OnSaveAsync", (Func<TItem, ItemChangedType, Task<bool>>)OnSaveAsync);
            b.AddAttribute(10, "OnDeleteAsync", (Func<IEnumerable<TItem>, Task<bool>>)OnDeleteAsync);
            if (Key != null) b.AddAttribute(11, "ModelEqualityComparer", (Func<TItem, TItem, bool>)((x, y) => Equals(Key.GetValue(x), Key.GetValue(y))));
            b.AddAttribute(12, "IsPagination", IsPagination);
            b.AddAttribute(13, "PageItems", PageItems);
            b.AddAttribute(14, "PageItemsSource", (IEnumerable<int>)new[] { PageItems, 20, 50, 100, 500 }.Distinct().Order().ToArray());
            b.AddAttribute(15, "IsFixedHeader", IsFixedHeader);
            b.AddAttribute(16, "Height", Height);
            b.AddAttribute(17, "ScrollMode", ScrollMode);
            b.AddAttribute(18, "AllowDragColumn", AllowDragColumn);
            b.AddAttribute(19, "AllowResizing", AllowResizing);
            b.AddAttribute(20, "ShowColumnList", ShowColumnList);
            b.AddAttribute(21, "IsMultipleSelect", IsMultipleSelect);
            b.AddAttribute(22, "EditDialogItemsPerRow", EditDialogItemsPerRow);
            b.AddAttribute(23, "ShowToolbar", true);
            b.AddAttribute(24, "ShowSearch", true);
            b.AddAttribute(25, "ShowAdvancedSearch", ShowAdvancedSearch);
            b.AddAttribute(26, "GetAdvancedSearchFilterCallback", (Func<PropertyInfo, TItem, List<SearchFilterAction>?>)AdvancedSearchFilter);
            b.AddAttribute(27, "ShowDefaultButtons", editable && ShowDefaultButtons);
            b.AddAttribute(28, "ShowDeleteButton", editable && ShowDeleteButton);
            b.AddAttribute(29, "ShowExtendButtons", editable);
            b.AddAttribute(30, "ShowExtendDeleteButton", editable && ShowExtendDeleteButton);
            b.AddAttribute(31, "IsStriped", true);
            b.AddAttribute(32, "IsBordered", true);
            if (HasDetails) b.AddAttribute(33, "DetailRowTemplate", (RenderFragment<TItem>)(row => d =>
            {
                d.OpenComponent<Table<ItemDetails>>(0);
                d.AddAttribute(1, "Items", (IEnumerable<ItemDetails>)Details(row));
                d.AddAttribute(2, "AutoGenerateColumns", true);
                d.AddAttribute(3, "IsStriped", true);
                d.AddAttribute(4, "IsBordered", true);
                d.CloseComponent();
            }));
            b.CloseComponent();
        }
    }
}
