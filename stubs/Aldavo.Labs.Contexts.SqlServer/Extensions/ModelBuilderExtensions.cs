/*
 * Stand-in for the maker's package Aldavo.Labs.Contexts.SqlServer: applies every
 * IEntityTypeConfiguration that the context's assembly holds.
 */
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Contexts.SqlServer.Extensions;

public static class ModelBuilderExtensions
{
    public static ModelBuilder UseConfigurations<TContext>(this ModelBuilder modelBuilder) where TContext : DbContext
        => modelBuilder.ApplyConfigurationsFromAssembly(typeof(TContext).Assembly);
}
