/*
 * Starts an ABP application on the common notification module with the arguments as configuration,
 * then prints each action value as a line of name, type, receiver type and template.
 */
using gardenor.abp.aspnetcore.multibranch.common;
using gardenor.abp.notification;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

// Arguments not starting with -- are action names; with none, every action is fetched.
var names = args.Where(a => !a.StartsWith("--")).ToArray();
using var application = await AbpApplicationFactory.CreateAsync<NotificationCommonModule>(o => o.Configuration.CommandLineArgs = args);
await application.InitializeAsync();
var provider = application.ServiceProvider.GetRequiredService<INotificationActionProvider>();
foreach (var action in names.Length == 0 ? await provider.GetAllAsync() : await provider.GetAllAsync(names))
{
    foreach (var value in action.Values)
    {
        Console.WriteLine($"{action.Name}: {value.NotificationType} {value.NotificationReceiverType} {value.Template}");
    }
}
await application.ShutdownAsync();
