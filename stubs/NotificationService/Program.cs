// Stand-in for the notification service: answers from the actions in the file that --Actions names.
using System.Text.Json;
using gardenor.abp.notification.abstractions.NotificationActions;

await NotificationService.Build(args).RunAsync();

public static class NotificationService
{
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.Create(args);
        var actions = JsonSerializer.Deserialize<List<NotificationActionDto>>(File.ReadAllText(app.Configuration["Actions"]), JsonSerializerOptions.Web);
        var route = $"/api/{nameof(INotificationActionsManagmentAppService)}/";
        app.MapPost(route + "GetAllAsync", (JsonElement[] arguments) =>
        {
            var names = arguments.Length > 0 ? arguments[0].Deserialize<string[]>() : null;
            return names == null ? actions : actions.Where(a => names.Contains(a.Name)).ToList();
        });
        app.MapPost(route + "GetOrNullAsync", (JsonElement[] arguments) =>
            actions.FirstOrDefault(a => a.Name == arguments[0].GetString())?.Values);
        return app;
    }
}
