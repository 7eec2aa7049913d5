/*
 * Contract for reading notification actions, either all of them, those matching given names, or
 * one action's values. Each action record pairs a name with a list of type, receiver type and
 * template entries.
 */
using gardenor.abp.notification.Enums;

namespace gardenor.abp.notification;

public interface INotificationActionProvider
{
    Task<List<NotificationActionValue>> GetAllAsync(string[] names);

    Task<List<NotificationActionValue>> GetAllAsync();

    Task<List<NotificationActionValues>> GetOrNullAsync(string name);
}

public record NotificationActionValue(string Name, List<NotificationActionValues> Values);

public record NotificationActionValues(NotificationTypeEnum NotificationType, NotificationReceiverTypeEnum NotificationReceiverType, string Template);
