/*
 * Maps the older per-key rule, which names a controller, action and endpoint with an Enabled flag.
 * Each row belongs to one ApiKey through ApiKeyId and appears in that key's ActionLimits
 * collection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Obsolete("ActionLimit has been deprecated and will be removed in the next Major Update")]
public class ActionLimit
{
    [Key]
    public int Id { get; set; }

    [Required]
    public int ApiKeyId { get; set; }

    [Required]
    public string Controller { get; set; } = null!;

    [Required]
    public string Action { get; set; } = null!;

    [Required]
    public string Endpoint { get; set; } = null!;

    public bool Enabled { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("ActionLimits")]
    public ApiKey ApiKey { get; set; } = null!;
}
