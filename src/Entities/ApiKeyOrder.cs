/*
 * Links an ApiKey to an order id, keyed by the pair, so each key and order combination is stored
 * once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Table("ApiKeyOrder")]
public class ApiKeyOrder
{
    [Key]
    public int ApiKeyId { get; set; }

    [Key]
    public int OrderId { get; set; }
    
    [ForeignKey("ApiKeyId")]
    [InverseProperty("ApiKeyOrders")]
    public ApiKey ApiKey { get; set; } = null!;
}
