/*
 * Registers TalkerContext with dependency injection by passing the service collection, app name
 * and connection string name to the shared SQL Server setup, requesting a scoped context lifetime.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Aldavo.Labs.Contexts.SqlServer;

namespace Aldavo.Labs.YardTalker.TalkerEntities;

public static class Startup
{
    public static IServiceCollection AddTalkerContext(this IServiceCollection services, string appName, string connectionStringName)
        => Contexts.SqlServer.Startup.AddSqlServer<TalkerContext>(services, appName, connectionStringName: connectionStringName,
            contextLifetime: ServiceLifetime.Scoped);
}
