/*
 * Calls the remote notification actions application service over HTTP through the ClientProxyBase
 * helper. Each method passes its own name to RequestAsync along with a ClientProxyRequestTypeValue
 * of argument types and values, which together pick the remote action.
 */
using gardenor.abp.notification.abstractions.NotificationActions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Http.Client.ClientProxying;

namespace gardenor.lims.notifications.NotificationActionsManagement;

/// <summary>
/// Registers this proxy for both the interface and the class, replacing any existing registration
/// of the interface.
/// </summary>
[ExposeServices(typeof(INotificationActionsManagmentAppService), typeof(NotificationActionsManagementClientProxy))]
[Dependency(ReplaceServices = true)]
public class NotificationActionsManagementClientProxy : ClientProxyBase<INotificationActionsManagmentAppService>, INotificationActionsManagmentAppService
{
    public virtual async Task<List<NotificationActionDto>> GetAllAsync(string[] names)
    {
        // Both overloads share the name GetAllAsync, so the string[] type entry is what selects
        // this one.
        return await RequestAsync<List<NotificationActionDto>>(nameof(GetAllAsync), new ClientProxyRequestTypeValue
        {
            { typeof(string[]), names }
        });
    }

    public virtual async Task<List<NotificationActionDto>> GetAllAsync()
    {
        // No arguments are sent, which matches the parameterless overload.
        return await RequestAsync<List<NotificationActionDto>>(nameof(GetAllAsync), null);
    }

    public virtual async Task<List<NotificationActionValueDto>> GetOrNullAsync(string name)
    {
        return await RequestAsync<List<NotificationActionValueDto>>(nameof(GetOrNullAsync), new ClientProxyRequestTypeValue
        {
            { typeof(string), name }
        });
    }
}
