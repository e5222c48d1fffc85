/*
 * Makes ApiKeyId plus Value the primary key of AllowedIp, so a key cannot hold the same IP value
 * twice.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Configurations;

public class AllowedIpConfiguration : IEntityTypeConfiguration<AllowedIp>
{
    public void Configure(EntityTypeBuilder<AllowedIp> builder)
        => builder.HasKey(e => new { e.ApiKeyId, e.Value });
}
