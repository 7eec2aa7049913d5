// Stand-in for ABP's HTTP client module, which no registry here serves.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Http.Client.ClientProxying;
using Volo.Abp.Modularity;

namespace Volo.Abp.Http.Client;

public class AbpHttpClientModule : AbpModule
{
    public override void PostConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        for (var i = 0; i < services.Count; i++)
        {
            var descriptor = services[i];
            if (descriptor.ImplementationType is { } type && type.IsAssignableTo(typeof(ClientProxyBase)))
            {
                services[i] = ServiceDescriptor.Describe(descriptor.ServiceType, provider =>
                {
                    var proxy = (ClientProxyBase)ActivatorUtilities.CreateInstance(provider, type);
                    proxy.ServiceProvider = provider;
                    return proxy;
                }, descriptor.Lifetime);
            }
        }
    }
}

public static class ServiceCollectionHttpClientProxyExtensions
{
    /// <summary>
    /// Unlike ABP, which uses applicationServiceTypes and configures proxy options and HTTP
    /// clients, this stub ignores that argument and only records the remote service name per
    /// interface.
    /// </summary>
    public static IServiceCollection AddStaticHttpClientProxies(this IServiceCollection services, Assembly assembly, string remoteServiceName, ApplicationServiceTypes applicationServiceTypes)
    {
        foreach (var type in assembly.GetTypes().Where(t => t.IsInterface && t.IsAssignableTo(typeof(IRemoteService))))
        {
            ClientProxyBase.RemoteServiceNames[type] = remoteServiceName;
        }
        return services;
    }
}
