/*
 * Both enums have no named members, so any value is an integer cast.
 */
namespace gardenor.abp.notification.Enums;

public enum NotificationTypeEnum { }

public enum NotificationReceiverTypeEnum { }
