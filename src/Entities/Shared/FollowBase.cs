/*
 * Holds the fields shared by FollowEvent and FollowItem: a long ID, the Source and SourceId
 * identifying the original record, plate, device, event time, coordinates and import time. Several
 * columns use upper-case ID names, which raw SQL must match.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities.Shared;

public abstract class FollowBase
{
    [Key]
    [Column("ID")]
    public long Id { get; set; }

    [Required]
    public string Source { get; set; } = null!;

    [Required]
    [Column("SourceID")]
    public string SourceId { get; set; } = null!;

    [StringLength(10)]
    [Required]
    public string Plate { get; set; } = null!;

    [StringLength(45)]
    [Column("DeviceID")]
    public string? DeviceId { get; set; }

    [Required]
    public DateTime EventDate { get; set; }

    [Required]
    public double Lat { get; set; }

    [Required]
    public double Lon { get; set; }

    public DateTime? ImportedDate { get; set; }
}
