/*
 * Declares ApiKeyId plus OrderId as the composite primary key of ApiKeyOrder, so each order links
 * to a given key only once.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Configurations;

public class ApiKeyOrderConfiguration : IEntityTypeConfiguration<ApiKeyOrder>
{
    public void Configure(EntityTypeBuilder<ApiKeyOrder> builder) 
        => builder.HasKey(e => new { e.ApiKeyId, e.OrderId });
}
