/*
 * Declares the composite key ApiKeyId plus CompanyId for ApiKeyCompany, because two Key attributes
 * alone do not define a composite key.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Configurations;

public class ApiKeyCompanyConfiguration : IEntityTypeConfiguration<ApiKeyCompany>
{
    public void Configure(EntityTypeBuilder<ApiKeyCompany> builder)
        => builder.HasKey(e => new { e.ApiKeyId, e.CompanyId });
}
