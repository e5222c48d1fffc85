/*
 * Links an ApiKey to a GestoCampaignId. The pair forms the primary key, so a key is linked to a
 * given campaign at most once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Table("ApiKeyGestoCampaign")]
public class ApiKeyGestoCampaign
{
    [Key]
    public int ApiKeyId { get; set; }

    [Key]
    public int GestoCampaignId { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("ApiKeyGestoCampaigns")]
    public ApiKey ApiKey { get; set; } = null!;
}
