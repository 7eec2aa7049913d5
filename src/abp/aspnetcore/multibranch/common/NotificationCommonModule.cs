/*
 * Wires the remote notification action provider into dependency injection, together with the HTTP
 * client proxies it calls through, and adds this module's embedded files to the virtual file
 * system.
 */
using Microsoft.Extensions.DependencyInjection;
using gardenor.abp.notification;
using gardenor.abp.notification.abstractions;
using gardenor.lims.notifications.NotificationActionsManagement;
using Volo.Abp.Http.Client;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace gardenor.abp.aspnetcore.multibranch.common;

[DependsOn(
    typeof(AbpHttpClientModule),
    typeof(AbpVirtualFileSystemModule)
)]
public class NotificationCommonModule: AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Transient, so each resolution gets a new provider around its own proxy instance.
        context.Services.AddTransient<INotificationActionProvider, NotificationActions.RemoteNotificationActionsProvider>();
        
         // Builds static HTTP client proxies for the abstractions assembly under the "gardenor"
         // remote service name, used to resolve the base URL.
         context.Services.AddStaticHttpClientProxies(
            typeof(NotificationAbstractionsModule).Assembly,
            "gardenor",
            Volo.Abp.ApplicationServiceTypes.All);

         // The provider's constructor asks for this concrete class, not the interface, so the
         // class itself must be resolvable.
         context.Services.AddTransient<NotificationActionsManagementClientProxy>();
         
        Configure<AbpVirtualFileSystemOptions>(options =>
        { 
            options.FileSets.AddEmbedded<NotificationCommonModule>();
        });
    }
}
