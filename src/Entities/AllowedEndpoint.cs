/*
 * Stores one endpoint value an ApiKey may call, keyed by ApiKeyId plus Value, so a key cannot list
 * the same value twice.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Table("ApiKey.AllowedEndpoints")]
public class AllowedEndpoint
{
    [Required]
    public int ApiKeyId { get; set; }

    [Required]
    public string Value { get; set; }
    
    [ForeignKey("ApiKeyId")]
    [InverseProperty("AllowedEndpoints")]
    public ApiKey ApiKey { get; set; }
}
