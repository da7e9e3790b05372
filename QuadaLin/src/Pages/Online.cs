/*
 * Tracks the connected Blazor circuits and shows them on an administrators' page.
 * OnlineCircuitHandler adds an entry when a circuit opens, keyed by circuit id, holding the
 * authenticated user name and the local time. It removes that entry when the circuit closes. The
 * page reads OnlineUsers, which sees every circuit only if it is one shared instance. The page
 * then lists the entries oldest first, with a count.
 */
using System.Collections.Concurrent;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Server.Circuits;
using Microsoft.AspNetCore.Components.Web;

namespace AlleRia.Shared.Pages;

/// <summary>
/// 在线的客户端: 每个连接 (Blazor circuit) 的用户与时间
/// </summary>
public class OnlineUsers
{
    /// <summary>
    /// A concurrent dictionary, since circuits open and close independently. User is null for a
    /// connection whose identity has no name.
    /// </summary>
    public ConcurrentDictionary<string, (string? User, DateTime Since)> Clients { get; } = new();
}

public class OnlineCircuitHandler(OnlineUsers online, AuthenticationStateProvider auth) : CircuitHandler
{
    public override async Task OnCircuitOpenedAsync(Circuit circuit, CancellationToken cancellationToken)
    {
        var state = await auth.GetAuthenticationStateAsync();
        // Assigning through the indexer replaces any earlier entry with the same circuit id.
        online.Clients[circuit.Id] = (state.User.Identity?.Name, DateTime.Now);
    }

    public override Task OnCircuitClosedAsync(Circuit circuit, CancellationToken cancellationToken)
    {
        // TryRemove does nothing for a circuit that was never added.
        online.Clients.TryRemove(circuit.Id, out _);
        return Task.CompletedTask;
    }
}

/// <summary>
/// 在线人数统计
/// </summary>
[Route("/online"), Authorize(Roles = "Administrators")]
public class Online : AppComponentBase
{
    [Inject]
    private OnlineUsers OnlineUsers { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Localizer["在线人数统计"].Value)));
        builder.CloseComponent();
        // Copied into one list so the count and the rows come from the same snapshot.
        var clients = OnlineUsers.Clients.Values.OrderBy(a => a.Since).ToList();
        builder.OpenElement(3, "h4");
        builder.AddContent(4, $"{Localizer["在线"]}: {clients.Count}");
        builder.CloseElement();
        builder.OpenElement(5, "table");
        builder.AddAttribute(6, "class", "table table-sm online-clients");
        foreach (var (user, since) in clients)
        {
            builder.OpenElement(7, "tr");
            // The row is raw markup, so the name is encoded; a null user gives an empty cell.
            builder.AddMarkupContent(8, $"<td>{System.Net.WebUtility.HtmlEncode(user)}</td><td>{since:yyyy-MM-dd HH:mm:ss}</td>");
            builder.CloseElement();
        }
        builder.CloseElement();
    }
}
