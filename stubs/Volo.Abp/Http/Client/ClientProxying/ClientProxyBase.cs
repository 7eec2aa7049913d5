// Stand-in for ABP's client proxy base, which no registry here serves.
using System.Net.Http.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Http.Client.ClientProxying;

public abstract class ClientProxyBase
{
    public static readonly Dictionary<Type, string> RemoteServiceNames = new();

    public IServiceProvider ServiceProvider { get; set; }
}

public class ClientProxyBase<TService> : ClientProxyBase, ITransientDependency
{
    static readonly HttpClient HttpClient = new();

    protected async Task<T> RequestAsync<T>(string methodName, ClientProxyRequestTypeValue arguments)
    {
        var baseUrl = ServiceProvider.GetRequiredService<IConfiguration>()[$"RemoteServices:{RemoteServiceNames[typeof(TService)]}:BaseUrl"];
        // Unlike ABP, which takes the verb and route from API descriptions, this stub always posts
        // the arguments as one JSON array.
        var response = await HttpClient.PostAsJsonAsync($"{baseUrl}/api/{typeof(TService).Name}/{methodName}", arguments ?? []);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}

public class ClientProxyRequestTypeValue : List<object>
{
    public void Add(Type type, object value) => Add(value);
}
