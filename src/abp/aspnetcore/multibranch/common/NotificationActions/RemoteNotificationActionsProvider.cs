/*
 * Adapts notification actions fetched from the remote management service into the local
 * INotificationActionProvider shape. Each method awaits the injected client proxy, then maps every
 * returned value into NotificationActionValues by casting both enum fields and copying the
 * template. The injected proxy is the only state.
 */
using gardenor.abp.notification;
using gardenor.lims.notifications.NotificationActionsManagement;

namespace gardenor.abp.aspnetcore.multibranch.common.NotificationActions;

public class RemoteNotificationActionsProvider : INotificationActionProvider, Volo.Abp.DependencyInjection.ITransientDependency
{
    NotificationActionsManagementClientProxy NotificationManagmentAppService { get; set; }

    public RemoteNotificationActionsProvider(NotificationActionsManagementClientProxy notificationManagmentAppService)
    {
        NotificationManagmentAppService = notificationManagmentAppService;
    }

    /// <summary>
    /// The names array goes to the proxy unchanged.
    /// </summary>
    public async Task<List<NotificationActionValue>> GetAllAsync(string[] names)
    {
        var actions = await NotificationManagmentAppService.GetAllAsync(names);
        // Enums are cast by value, so the local and remote enums must keep the same numeric
        // values; a value missing locally still converts without error.
        return actions.Select(action => new NotificationActionValue(action.Name, action.Values.Select(v => new NotificationActionValues((notification.Enums.NotificationTypeEnum)v.NotificationType, (notification.Enums.NotificationReceiverTypeEnum)v.NotificationReceiverType, v.Template)).ToList())).ToList();
    }
    
    public async Task<List<NotificationActionValue>> GetAllAsync()
    {
        var actions = await NotificationManagmentAppService.GetAllAsync();
        // Same mapping as the filtered overload, applied to every action the remote service
        // returns.
        return actions.Select(action => new NotificationActionValue(action.Name, action.Values.Select(v => new NotificationActionValues((notification.Enums.NotificationTypeEnum)v.NotificationType, (notification.Enums.NotificationReceiverTypeEnum)v.NotificationReceiverType, v.Template)).ToList())).ToList();
    }

    public async Task<List<NotificationActionValues>> GetOrNullAsync(string name)
    {
        var values = await NotificationManagmentAppService.GetOrNullAsync(name);

        // A null reply becomes an empty list, so this method returns an empty list rather than
        // null despite its name.
        return values?.Select(v => new NotificationActionValues((notification.Enums.NotificationTypeEnum)v.NotificationType, (notification.Enums.NotificationReceiverTypeEnum)v.NotificationReceiverType, v.Template)).ToList() ?? [];
    }
}
