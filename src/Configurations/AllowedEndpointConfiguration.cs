/*
 * Sets the composite key ApiKeyId plus Value for AllowedEndpoint; as a key column, Value gets
 * nvarchar(450) instead of nvarchar(max).
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Configurations;

public class AllowedEndpointConfiguration : IEntityTypeConfiguration<AllowedEndpoint>
{
    public void Configure(EntityTypeBuilder<AllowedEndpoint> builder)
        => builder.HasKey(e => new { e.ApiKeyId, e.Value });
}
