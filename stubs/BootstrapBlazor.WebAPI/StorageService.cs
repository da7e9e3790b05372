// Stand-in for BootstrapBlazor.WebAPI (the author's package, not served here): browser localStorage and cookies.
using System.Text.Json;
using Microsoft.JSInterop;

namespace BootstrapBlazor.WebAPI.Services
{
    public interface IStorage
    {
        Task<T> GetValue<T>(string key, T defaultValue);
        Task SetValue<T>(string key, T value);
        Task RemoveValue(string key);
    }

    /// <summary>Values kept as JSON in the browser's localStorage.</summary>
    public class StorageService(IJSRuntime js) : IStorage
    {
        public async Task<T> GetValue<T>(string key, T defaultValue)
        {
            var json = await js.InvokeAsync<string?>("localStorage.getItem", key);
            return json == null ? defaultValue : JsonSerializer.Deserialize<T>(json)!;
        }

        public async Task SetValue<T>(string key, T value) => await js.InvokeVoidAsync("localStorage.setItem", key, JsonSerializer.Serialize(value));

        public async Task RemoveValue(string key) => await js.InvokeVoidAsync("localStorage.removeItem", key);
    }

    /// <summary>The program calls no member of it.</summary>
    public interface ICookie { }

    public class CookieService : ICookie { }
}
