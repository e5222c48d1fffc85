/*
 * Stores one IP value allowed for an ApiKey, with optional notes. The key is ApiKeyId plus Value,
 * so each value appears once per key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Table("ApiKey.AllowedIps")]
public class AllowedIp
{
    [Required]
    public int ApiKeyId { get; set; }

    [Required]
    public string Value { get; set; } = null!;

    public string? Notes { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("AllowedIps")]
    public ApiKey ApiKey { get; set; }
}
