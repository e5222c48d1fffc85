/*
 * Stand-in for the maker's package Aldavo.Labs.Contexts.SqlServer. SQL Server does not run on
 * these machines, so the context is registered on SQLite, with the connection string of the given
 * name in the host's IConfiguration. appName is the application name that SQL Server shows; SQLite
 * has none, so it goes unused here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Aldavo.Labs.Contexts.SqlServer;

public static class Startup
{
    public static IServiceCollection AddSqlServer<TContext>(this IServiceCollection services, string appName,
        string connectionStringName, ServiceLifetime contextLifetime) where TContext : DbContext
        => services.AddDbContext<TContext>((provider, options) => options.UseSqlite(
            provider.GetRequiredService<IConfiguration>().GetConnectionString(connectionStringName)), contextLifetime);
}
