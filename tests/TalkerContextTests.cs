/*
 * Uses the library as a host joins it: an IConfiguration holding a connection
 * string to a SQLite file in a fresh temp folder, AddTalkerContext, a scope, TalkerContext.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Aldavo.Labs.YardTalker.TalkerEntities;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;
using Aldavo.Labs.YardTalker.TalkerEntities.Enums;
using Xunit;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Tests;

public sealed class TalkerContextTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;
    private readonly ServiceProvider provider;

    public TalkerContextTests()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["ConnectionStrings:Talker"] = $"Data Source={Path.Combine(folder, "talker.db")};Pooling=False"
            })
            .Build();
        provider = new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddTalkerContext("TalkerTests", "Talker")
            .BuildServiceProvider();
        InScope(context => context.Database.EnsureCreated());
    }

    public void Dispose()
    {
        provider.Dispose();
        Directory.Delete(folder, true);
    }

    private T InScope<T>(Func<TalkerContext, T> work)
    {
        using var scope = provider.CreateScope();
        return work(scope.ServiceProvider.GetRequiredService<TalkerContext>());
    }

    private int Save(Action<TalkerContext> add) => InScope(context =>
    {
        add(context);
        return context.SaveChanges();
    });

    private int SaveKey(string key, Action<ApiKey>? fill = null)
    {
        var apiKey = new ApiKey { Name = "Test", Email = "test@localhost", Key = key };
        fill?.Invoke(apiKey);
        Save(context => context.ApiKeys.Add(apiKey));
        return apiKey.Id;
    }

    private static void AddEveryChild(ApiKey key)
    {
        key.Requests.Add(new Request { ClientIp = "127.0.0.1", DateTime = DateTime.Now, ResponseCode = 200 });
        key.AllowedEndpoints.Add(new AllowedEndpoint { Value = "/api/vehicles" });
        key.AllowedIps.Add(new AllowedIp { Value = "127.0.0.1", Notes = "office" });
        key.ApiKeyCompanies.Add(new ApiKeyCompany { CompanyId = 7 });
        key.ApiKeyOrders.Add(new ApiKeyOrder { OrderId = 8 });
        key.ApiKeyGestoCampaigns.Add(new ApiKeyGestoCampaign { GestoCampaignId = 9 });
        key.ActionLimits.Add(new ActionLimit { Controller = "Vehicles", Action = "Get", Endpoint = "/api/vehicles" });
        key.IpLimits.Add(new IpLimit { Ip = "127.0.0.1" });
    }

    private static FollowItem Item(string sourceId)
        => new() { Source = "tracker", SourceId = sourceId, Plate = "AB123CD", EventDate = DateTime.Now, Lat = 45.4, Lon = 9.1 };

    private static FollowEvent Event(string sourceId, FollowEventType type)
        => new()
        {
            Source = "tracker", SourceId = sourceId, Plate = "AB123CD", EventDate = DateTime.Now, Lat = 45.4, Lon = 9.1,
            EventType = (short)type, Duration = TimeSpan.FromMinutes(90)
        };

    [Fact]
    public void AddTalkerContext_GivesOneContextAScopeOnTheNamedConnectionString()
    {
        using var first = provider.CreateScope();
        using var second = provider.CreateScope();
        var context = first.ServiceProvider.GetRequiredService<TalkerContext>();

        Assert.Same(context, first.ServiceProvider.GetRequiredService<TalkerContext>());
        Assert.NotSame(context, second.ServiceProvider.GetRequiredService<TalkerContext>());
        Assert.Contains(Path.Combine(folder, "talker.db"), context.Database.GetConnectionString());
    }

    [Fact]
    public void EnsureCreated_BuildsEveryTableWithItsKeysAndIndexes() => InScope(context =>
    {
        var tables = context.Database.SqlQuery<string>(
            $"SELECT name AS Value FROM sqlite_master WHERE type = 'table' AND name <> 'sqlite_sequence'").ToList();
        Assert.Equal(new[]
        {
            "ActionLimits", "ApiKey.AllowedEndpoints", "ApiKey.AllowedIps", "ApiKeyCompany", "ApiKeyGestoCampaign",
            "ApiKeyOrder", "ApiKeys", "FollowEvents", "FollowItems", "IpLimits", "Requests"
        }, tables.Order(StringComparer.Ordinal));

        string[] KeyOf(string table) => context.Database.SqlQuery<string>(
            $"SELECT name AS Value FROM pragma_table_info({table}) WHERE pk > 0 ORDER BY pk").ToArray();
        Assert.Equal(new[] { "ApiKeyId", "Value" }, KeyOf("ApiKey.AllowedEndpoints"));
        Assert.Equal(new[] { "ApiKeyId", "Value" }, KeyOf("ApiKey.AllowedIps"));
        Assert.Equal(new[] { "ApiKeyId", "CompanyId" }, KeyOf("ApiKeyCompany"));
        Assert.Equal(new[] { "ApiKeyId", "OrderId" }, KeyOf("ApiKeyOrder"));
        Assert.Equal(new[] { "ApiKeyId", "GestoCampaignId" }, KeyOf("ApiKeyGestoCampaign"));

        var indexes = context.Database.SqlQuery<string>(
            $"SELECT name AS Value FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL").ToList();
        Assert.Superset(new HashSet<string>
        {
            "IX_ApiKeys_Key", "IX_EventSourceSeek", "IX_ItemSourceSeek", "IX_Requests_DateTime", "IX_Requests_ResponseCode"
        }, indexes.ToHashSet());
        return 0;
    });

    [Fact]
    public void ApiKey_SavesWithItsDefaults()
    {
        var id = SaveKey("key-1");

        var stored = InScope(context => context.ApiKeys.Single(k => k.Id == id));
        Assert.True(stored.Active);
        Assert.InRange(stored.CreatedDate, DateTime.Now.AddMinutes(-5), DateTime.Now);
        Assert.NotEqual(Guid.Empty, stored.UniqueIdentifier);
        Assert.InRange(stored.DocsPin, 100000, 999999);
    }

    [Fact]
    public void ApiKey_LoadsBackItsAllowListsAndLinksThroughInclude()
    {
        var id = SaveKey("key-1", AddEveryChild);

        var stored = InScope(context => context.ApiKeys
            .Include(k => k.AllowedEndpoints).Include(k => k.AllowedIps).Include(k => k.ApiKeyCompanies)
            .Include(k => k.ApiKeyOrders).Include(k => k.ApiKeyGestoCampaigns).Include(k => k.ActionLimits)
            .Include(k => k.IpLimits)
            .Single(k => k.Id == id));
        Assert.Equal("/api/vehicles", Assert.Single(stored.AllowedEndpoints).Value);
        Assert.Equal("office", Assert.Single(stored.AllowedIps).Notes);
        Assert.Equal(7, Assert.Single(stored.ApiKeyCompanies).CompanyId);
        Assert.Equal(8, Assert.Single(stored.ApiKeyOrders).OrderId);
        Assert.Equal(9, Assert.Single(stored.ApiKeyGestoCampaigns).GestoCampaignId);
        Assert.Equal("Get", Assert.Single(stored.ActionLimits).Action);
        Assert.Equal("127.0.0.1", Assert.Single(stored.IpLimits).Ip);
    }

    [Fact]
    public void Requests_AreFoundByTimeRangeAndByResponseCode()
    {
        var day = new DateTime(2026, 12, 1, 8, 0, 0);
        SaveKey("key-1", key =>
        {
            key.Requests.Add(new Request { ClientIp = "127.0.0.1", DateTime = day, ResponseCode = 200 });
            key.Requests.Add(new Request { ClientIp = "127.0.0.1", DateTime = day.AddHours(2), ResponseCode = 404 });
            key.Requests.Add(new Request { ClientIp = "127.0.0.1", DateTime = day.AddDays(1), ResponseCode = 200 });
        });

        InScope(context =>
        {
            var inMorning = context.Requests.Where(r => r.DateTime >= day && r.DateTime < day.AddHours(4)).ToList();
            Assert.Equal(new[] { 200, 404 }, inMorning.Select(r => r.ResponseCode).Order());
            var notFound = Assert.Single(context.Requests.Where(r => r.ResponseCode == 404));
            Assert.Equal(day.AddHours(2), notFound.DateTime);
            return 0;
        });
    }

    [Fact]
    public void FollowItemsAndEvents_StoreVehiclePositionsAndDeviceEvents()
    {
        Save(context =>
        {
            context.FollowItems.Add(Item("1"));
            context.FollowEvents.Add(Event("1", FollowEventType.Bin));
        });

        var (item, followEvent) = InScope(context => (context.FollowItems.Single(), context.FollowEvents.Single()));
        Assert.Equal(("tracker", "1", 45.4), (item.Source, item.SourceId, item.Lat));
        Assert.Equal(FollowEventType.Bin, (FollowEventType)followEvent.EventType);
        Assert.Equal(TimeSpan.FromMinutes(90), followEvent.Duration);
    }

    [Fact]
    public void ApiKey_WithAKeyThatAnotherRowHolds_IsRefused()
    {
        SaveKey("shared-key");

        Assert.Throws<DbUpdateException>(() => SaveKey("shared-key"));
    }

    [Fact]
    public void DeletingAKey_DeletesItsChildren()
    {
        var id = SaveKey("key-1", AddEveryChild);

        Save(context => context.ApiKeys.Remove(context.ApiKeys.Single(k => k.Id == id)));

        InScope(context =>
        {
            Assert.Empty(context.Requests);
            Assert.Empty(context.AllowedEndpoints);
            Assert.Empty(context.AllowedIps);
            Assert.Empty(context.ApiKeyCompanies);
            Assert.Empty(context.ApiKeyOrders);
            Assert.Empty(context.ApiKeyGestoCampaigns);
            Assert.Empty(context.ActionLimits);
            Assert.Empty(context.IpLimits);
            return 0;
        });
    }

    [Fact]
    public void AllowListValues_AreOncePerKey_ButTwoKeysMayShareThem()
    {
        Action<ApiKey> allow = key =>
        {
            key.AllowedEndpoints.Add(new AllowedEndpoint { Value = "/api/vehicles" });
            key.AllowedIps.Add(new AllowedIp { Value = "127.0.0.1" });
        };
        var first = SaveKey("key-1", allow);
        SaveKey("key-2", allow);

        Assert.Throws<DbUpdateException>(() => Save(context =>
            context.AllowedEndpoints.Add(new AllowedEndpoint { ApiKeyId = first, Value = "/api/vehicles" })));
        Assert.Throws<DbUpdateException>(() => Save(context =>
            context.AllowedIps.Add(new AllowedIp { ApiKeyId = first, Value = "127.0.0.1" })));
        Assert.Equal((2, 2), InScope(context => (context.AllowedEndpoints.Count(), context.AllowedIps.Count())));
    }

    [Fact]
    public void SourceRecords_AreStoredOncePerTable()
    {
        Save(context =>
        {
            context.FollowItems.Add(Item("1"));
            context.FollowEvents.Add(Event("1", FollowEventType.Stop));
        });

        Assert.Throws<DbUpdateException>(() => Save(context => context.FollowItems.Add(Item("1"))));
        Assert.Throws<DbUpdateException>(() => Save(context => context.FollowEvents.Add(Event("1", FollowEventType.Rfid))));
    }
}
