/*
 * Renders a search box, a segmented category bar and a grouped list view together, and renders
 * none of them while IsBusy is true. Whenever the parent supplies a new list reference, that list
 * is kept in itemsCache. A search runs on Enter, on the clear button, on Esc or when a segment is
 * picked. Each search hands the cached list, the current category and the search text to
 * OnSearchAsync, then shows what it returns as Items. The list is shown as a collapsible accordion
 * only while no filter is active.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using BootstrapBlazor.Components;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace QuadaLin.Component;

[CascadingTypeParameter(nameof(TItem))]
[CascadingTypeParameter(nameof(TValueSegmented))]
public class ListViewSearch<TItem, TValueSegmented> : ComponentBase where TItem : class, new() where TValueSegmented : class, new()
{
    [Parameter] public bool Collapsible { get; set; } = true;
    [Parameter] public List<TItem> Items { get; set; }
    /// <summary>
    /// Holds the last list reference supplied by the parent. Searches always filter this list
    /// rather than the already filtered Items.
    /// </summary>
    List<TItem> itemsCache { get; set; }
    [Parameter,NotNull] public Func<TItem, object> GroupName { get; set; }
    [Parameter] public Func<TValueSegmented, int?> CatelogValue { get; set; }
    [Parameter] public Func<List<TItem>, int?, string, List<TItem>> OnSearchAsync { get; set; }
    [Parameter, NotNull] public RenderFragment<SegmentedOption<TValueSegmented>> ItemTemplate { get; set; } = null!;

    [Parameter, NotNull, EditorRequired] public RenderFragment<TItem> BodyTemplate { get; set; }
    /// <summary>
    /// 这个属性指的是刷新按钮事件
    /// </summary>
    [Parameter] public Action OnReload { get; set; }  //这个属性指的是刷新按钮事件
    /// <summary>
    /// 这个属性指的是搜索内容，如果传了，这里的获取值，就是传出来的值
    /// </summary>
    [DisplayName("搜索")] [Parameter] public string SearchText { get; set; }
    /// <summary>
    /// 这个属性指的是，segmented标签的数据来源
    /// </summary>
    [Parameter] public List<SegmentedOption<TValueSegmented>> CatelogItems { get; set; }

    /// <summary>
    /// 这个属性指的是查询参数
    /// </summary>
    private int? CategoryID { get; set; }

    /// <summary>
    /// 这个属性指的是数据加载状态，如果是true，就加载列表数据，否则加载loading动画
    /// </summary>
    [Parameter] public bool IsBusy { get; set; }
    /// <summary>
    /// 这个属性指的是子健的单扣事件
    /// </summary>
    [Parameter,NotNull] public Func<TItem, Task> OnListViewItemClick { get; set; }  //这个属性指的是子健的单扣事件

    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();
        // The comparison is by reference, so a new list gets cached, but changes made inside the
        // same list instance are not noticed here.
        if (itemsCache != Items)
        {
            itemsCache = Items;
            if (!IsBusy) StateHasChanged();
        }
    }

    /// <summary>
    /// Clearing both filters and searching again lets OnSearchAsync return the unfiltered view,
    /// which also turns the accordion back on.
    /// </summary>
    private async Task OnCleanAsync()
    {
        SearchText = string.Empty;
        CategoryID = null;
        await OnSearch();
    }
    private async Task OnCatelogValueChanged(TValueSegmented value)
    {
        // Without a CatelogValue mapper the category becomes null, so picking a segment then only
        // clears the category filter.
        CategoryID = CatelogValue?.Invoke(value);
        await OnSearch();
    }
    private Task<QueryData<TItem>> OnQueryAsync(QueryPageOptions options)
    {
        Items ??= [];

        // 处理分页
        IEnumerable<TItem> items = options.IsPage ? Items.Skip((options.PageIndex - 1) * options.PageItems).Take(options.PageItems) : Items;

        return Task.FromResult(new QueryData<TItem>() { Items = items, TotalCount = Items.Count() });
    }
    private Task OnSearch()
    {
        // With no search callback nothing changes at all, including the collapse state.
        if (OnSearchAsync == null) return Task.CompletedTask;
        // For example, empty text and no category give true. Any text or a selected category gives
        // false, so filtered results are shown flat instead of as an accordion.
        CollapsibleAuto = !CategoryID.HasValue && string.IsNullOrEmpty(SearchText);
        // Items is replaced by the callback's result, while itemsCache keeps the parent's list for
        // the next search.
        Items = OnSearchAsync?.Invoke(itemsCache, CategoryID, SearchText);
        StateHasChanged();
        return Task.CompletedTask;

    }
    /// <summary>
    /// Starts true so the first, unfiltered list can collapse; OnSearch updates it.
    /// </summary>
    private bool CollapsibleAuto { get; set; } = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Nothing is rendered while IsBusy is true.
        if (!IsBusy)
        {
            builder.OpenComponent<BootstrapInputGroup>(0);
            builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<BootstrapInput<string>>(2);
                groupBuilder.AddComponentParameter(3, "IsSelectAllTextOnFocus", true);
                // Enter runs the search with the current SearchText, and Esc clears both filters.
                groupBuilder.AddComponentParameter(4, "OnEnterAsync", new Func<string, Task>(_ => OnSearch()));
                groupBuilder.AddComponentParameter(5, "OnEscAsync", new Func<string, Task>(_ => OnCleanAsync()));
                groupBuilder.AddComponentParameter(6, "Value", SearchText);
                groupBuilder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<string>(this, value => SearchText = value));
                groupBuilder.AddComponentParameter(8, "ValueExpression", (Expression<Func<string>>)(() => SearchText));
                groupBuilder.CloseComponent();
                groupBuilder.OpenComponent<Button>(10);
                groupBuilder.AddComponentParameter(11, "Color", Color.Secondary);
                groupBuilder.AddComponentParameter(12, "Icon", "fa-solid fas fa-xmark");
                groupBuilder.AddComponentParameter(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCleanAsync));
                groupBuilder.CloseComponent();
                // The reload button appears only when the parent supplies OnReload.
                if (OnReload != null)
                {
                    groupBuilder.OpenComponent<Button>(14);
                    groupBuilder.AddComponentParameter(15, "Color", Color.Secondary);
                    groupBuilder.AddComponentParameter(16, "Icon", "fa-solid fas fa-rotate");
                    groupBuilder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnReload.Invoke()));
                    groupBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.OpenComponent<Segmented<TValueSegmented>>(18);
            builder.AddComponentParameter(19, "Items", CatelogItems);
            builder.AddComponentParameter(20, "Size", Size.Large);
            // Choosing a segment maps its value to CategoryID and searches at once, keeping the
            // current text.
            builder.AddComponentParameter(21, "OnValueChanged", new Func<TValueSegmented, Task>(OnCatelogValueChanged));
            builder.AddComponentParameter(22, "class", "over-x-bar-thin");
            builder.AddComponentParameter(23, "ItemTemplate", ItemTemplate);
            builder.CloseComponent();
            builder.OpenComponent<ListView<TItem>>(24);
            builder.AddComponentParameter(25, "GroupName", GroupName);
            // Both collapsing and accordion mode require the Collapsible parameter as well as an
            // unfiltered view.
            builder.AddComponentParameter(26, "Collapsible", Collapsible && CollapsibleAuto);
            builder.AddComponentParameter(27, "IsAccordion", Collapsible && CollapsibleAuto);
            builder.AddComponentParameter(28, "Items", Items);
            builder.AddComponentParameter(29, "OnListViewItemClick", OnListViewItemClick);
            builder.AddComponentParameter(30, "class", "listView-auto listView-menu");
            builder.AddComponentParameter(31, "BodyTemplate", BodyTemplate);
            builder.CloseComponent();
        }
    }
}
