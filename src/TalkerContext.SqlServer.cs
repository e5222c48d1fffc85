/*
 * Entity Framework context that exposes one set per table of the gateway model. Each set property
 * calls Set<T>() on every access, so no field holds it. The IpLimit and ActionLimit sets still map
 * the older per-key limits alongside their AllowedIps and AllowedEndpoints replacements.
 */
using Microsoft.EntityFrameworkCore;
using Aldavo.Labs.Contexts.SqlServer;
using Aldavo.Labs.Contexts.SqlServer.Extensions;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities;

public class TalkerContext : BaseSqlServerContext
{
    public TalkerContext(DbContextOptions<TalkerContext> options) : base(options)
    {
    }

    [Obsolete("Defining ActionLimits is deprecated, use the AllowedEndpoints set instead")]
    public DbSet<ActionLimit> ActionLimits => Set<ActionLimit>();

    public DbSet<AllowedEndpoint> AllowedEndpoints => Set<AllowedEndpoint>();

    public DbSet<AllowedIp> AllowedIps => Set<AllowedIp>();

    public DbSet<ApiKey> ApiKeys => Set<ApiKey>();

    public DbSet<ApiKeyCompany> ApiKeyCompanies => Set<ApiKeyCompany>();

    public DbSet<ApiKeyGestoCampaign> ApiKeyGestoCampaigns => Set<ApiKeyGestoCampaign>();

    public DbSet<ApiKeyOrder> ApiKeyOrders => Set<ApiKeyOrder>();

    public DbSet<FollowEvent> FollowEvents => Set<FollowEvent>();

    public DbSet<FollowItem> FollowItems => Set<FollowItem>();

    [Obsolete("Defining ActionLimits is deprecated, use the AllowedIps set instead")]
    public DbSet<IpLimit> IpLimits => Set<IpLimit>();

    public DbSet<Request> Requests => Set<Request>();

    /// <summary>
    /// Model building is delegated to UseConfigurations. The composite keys of the link and
    /// allow-list tables are declared in the IEntityTypeConfiguration classes rather than by
    /// attributes.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
        => modelBuilder.UseConfigurations<TalkerContext>();
}
