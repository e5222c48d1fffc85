/*
 * Links an ApiKey to a company id. The pair ApiKeyId and CompanyId is the key, so each link exists
 * once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Table("ApiKeyCompany")]
public class ApiKeyCompany
{
    [Key]
    public int ApiKeyId { get; set; }

    [Key]
    public int CompanyId { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("ApiKeyCompanies")]
    public ApiKey ApiKey { get; set; } = null!;
}
