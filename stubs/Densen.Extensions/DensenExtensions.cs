// Stand-in for Densen.Extensions.BootstrapBlazor (the author's package, not served here): its service registration.
namespace Microsoft.Extensions.DependencyInjection
{
    public static class DensenExtensions
    {
        /// <summary>BootstrapBlazor's services and an HttpClient for the pages.</summary>
        public static IServiceCollection AddDensenExtensions(this IServiceCollection services)
        {
            services.AddBootstrapBlazor();
            services.AddHttpClient();
            services.AddScoped(sp => sp.GetRequiredService<IHttpClientFactory>().CreateClient());
            return services;
        }
    }
}
