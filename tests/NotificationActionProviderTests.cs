/*
 * Integration tests that start the NotificationService web app on a free local port, serving
 * actions from actions.json beside the test binaries. They then build an ABP application on the
 * common notification module whose gardenor remote service points at that app, and check the
 * provider's results. The assertions require actions.json to list OrderCreated then
 * SampleApproved, and SampleApproved to hold exactly one value.
 */
using gardenor.abp.aspnetcore.multibranch.common;
using gardenor.abp.notification;
using gardenor.abp.notification.Enums;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

public class NotificationActionProviderTests : IAsyncLifetime
{
    /// <summary>
    /// Records compare by value, so a fetched value passes only if its type is 1, its receiver type
    /// is 2 and its template matches exactly.
    /// </summary>
    static readonly NotificationActionValues SampleApprovedValue = new((NotificationTypeEnum)1, (NotificationReceiverTypeEnum)2, "Sample {0} approved");

    WebApplication service;
    IAbpApplicationWithInternalServiceProvider application;

    INotificationActionProvider Provider => application.ServiceProvider.GetRequiredService<INotificationActionProvider>();

    /// <summary>
    /// Port 0 lets the system pick a free port, and service.Urls shows the bound address only after
    /// StartAsync, so the service must start before the application reads it.
    /// </summary>
    public async Task InitializeAsync()
    {
        service = NotificationService.Build(["--urls=http://127.0.0.1:0", $"--Actions={AppContext.BaseDirectory}actions.json"]);
        await service.StartAsync();
        application = await AbpApplicationFactory.CreateAsync<NotificationCommonModule>(o => o.Configuration.CommandLineArgs = [$"--RemoteServices:gardenor:BaseUrl={service.Urls.First()}"]);
        await application.InitializeAsync();
    }

    public async Task DisposeAsync()
    {
        application.Dispose();
        await service.DisposeAsync();
    }

    [Fact]
    public async Task GetAllAsync_lists_every_action_with_its_values_mapped()
    {
        var actions = await Provider.GetAllAsync();
        Assert.Equal(["OrderCreated", "SampleApproved"], actions.Select(a => a.Name));
        Assert.Equal(SampleApprovedValue, Assert.Single(actions[1].Values));
    }

    [Fact]
    public async Task GetAllAsync_with_names_lists_only_those_actions()
    {
        // Unknown matches no action and is dropped, so only SampleApproved comes back.
        var actions = await Provider.GetAllAsync(["SampleApproved", "Unknown"]);
        Assert.Equal(SampleApprovedValue, Assert.Single(Assert.Single(actions).Values));
    }

    [Fact]
    public async Task GetOrNullAsync_gives_the_values_of_one_action_or_an_empty_list()
    {
        var values = await Provider.GetOrNullAsync("SampleApproved");
        Assert.Equal(SampleApprovedValue, Assert.Single(values));
        // An unknown name must give an empty list, not null.
        Assert.Empty(await Provider.GetOrNullAsync("Unknown"));
    }
}
