/*
 * Remote-service contract that mirrors the notification action provider with DTO records, marked
 * IRemoteService so HTTP client proxy setup can map it to a remote service name. Its enums are
 * distinct types from the provider's same-named enums, so mapping between the two sides must
 * convert them.
 */
using Volo.Abp;

namespace gardenor.abp.notification.abstractions.NotificationActions;

public interface INotificationActionsManagmentAppService : IRemoteService
{
    Task<List<NotificationActionDto>> GetAllAsync(string[] names);

    Task<List<NotificationActionDto>> GetAllAsync();

    Task<List<NotificationActionValueDto>> GetOrNullAsync(string name);
}

public record NotificationActionDto(string Name, List<NotificationActionValueDto> Values);

public record NotificationActionValueDto(NotificationTypeEnum NotificationType, NotificationReceiverTypeEnum NotificationReceiverType, string Template);

public enum NotificationTypeEnum { }

public enum NotificationReceiverTypeEnum { }
