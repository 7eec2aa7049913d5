/*
 * Declares an ABP module whose body adds no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace gardenor.abp.notification.abstractions;

public class NotificationAbstractionsModule : AbpModule
{
}
