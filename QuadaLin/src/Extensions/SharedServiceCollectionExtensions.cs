/*
 * Registers the app's shared services. It sets zh-CN as the default culture for new threads, wires
 * FreeSql through AddFreeSqlCloud using the TpvOptions:db setting, and adds storage, cookie,
 * localization and lookup services. Startup.Configuration is assigned before the FreeSql option
 * callback, which reads configuration and calls LazyInit.
 */
using BootstrapBlazor.Components;
using BootstrapBlazor.WebAPI.Services;
using Densen.DataAcces;
using Microsoft.Extensions.Configuration;
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using AlleRia;
using AlleRia.Shared;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO;
using static DORVOLIO.Restaurant.Startup;
using DORVOLIO.Restaurant;

namespace Microsoft.Extensions.DependencyInjection;

public static class SharedServiceCollectionExtensions
{
    /// <summary>
    /// 增加数据服务扩展
    /// </summary>
    /// <param name="services"></param>
    /// <param name="Configuration"></param>
    /// <returns></returns>
    public static IServiceCollection AddSharedExtensions(this IServiceCollection services, IConfiguration Configuration)
    {
        var culture = new CultureInfo("zh-CN");
        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;

        Startup.Configuration = Configuration;
        // The factory reads Startup.fsql when the singleton is first resolved, not at registration
        // time.
        services.AddSingleton(sp => Startup.fsql);
        services.AddFreeSqlCloud(option =>
        {
            // LazyInit is called with the db setting before Startup.DataType and connstr are read
            // on the next line.
            LazyInit(Configuration.GetValue<string>("TpvOptions:db"), false);

            option.UseConnectionString(Startup.DataType, connstr);
            option.UseNoneCommandParameter(true);//解析sql不要参数化

            // When OrmOptions:UseMonitorCommand is true, each executed SQL text is written to the
            // console followed by a blank line.
            if (Configuration.GetValue<bool>("OrmOptions:UseMonitorCommand"))
            {
                option.UseMonitorCommand(cmd => Console.WriteLine(cmd.CommandText + Environment.NewLine));//监听SQL语句
            }
        }, null, new FreeSqlServiceOptions(true));

        services.AddScoped(typeof(PhpOption));
        services.AddDensenExtensions();
        // 配置自定义多语言资源国际化
        services.ConfigureJsonLocalizationOptions(op =>
        {
            op.IgnoreLocalizerMissing = true;

            // 额外扩展 Language 目录下自定义 JSON 资源文件 
            op.AdditionalJsonAssemblies = new[] { typeof(Routes).Assembly };
        });
        services.AddSingleton<GlobalValues>();
        services.AddSingleton<GlobalSettings>();

        services.AddScoped<Rservice>();
        services.AddScoped<ICookie, CookieService>();
        services.AddScoped<IStorage, StorageService>();


        // This is registered as transient, so each resolution builds a new AppLookupService; its
        // cache is MemoryCache.Default, so lists cached by one instance are served to later ones.
        services.AddTransient(typeof(ILookupService), typeof(AppLookupService));

        //无法显示繁体等其他文字，必须增加此调用：
        services.AddSingleton(HtmlEncoder.Create(new[] { UnicodeRanges.All }));


        return services;
    }
}
