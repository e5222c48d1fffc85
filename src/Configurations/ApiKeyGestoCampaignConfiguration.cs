/*
 * Declares ApiKeyId plus GestoCampaignId as the composite primary key of ApiKeyGestoCampaign, so
 * each campaign links to a key once.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Configurations;

public class ApiKeyGestoCampaignConfiguration : IEntityTypeConfiguration<ApiKeyGestoCampaign>
{
    public void Configure(EntityTypeBuilder<ApiKeyGestoCampaign> builder) 
        => builder.HasKey(e => new { e.ApiKeyId, e.GestoCampaignId });
}
