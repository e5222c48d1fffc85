/*
 * Stores a vehicle device event on top of the shared position fields, adding RFID reads, antenna,
 * battery, distance, duration, notes and three description and value pairs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities.Shared;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

/// <summary>
/// The unique index on Source plus SourceId stores each source record once; saving the same pair
/// again fails.
/// </summary>
[Index(nameof(Source), nameof(SourceId), Name = "IX_EventSourceSeek", IsUnique = true)]
public class FollowEvent : FollowBase
{
    public short EventType { get; set; }

    [Column("RfidEPC")]
    public string? RfidEpc { get; set; }

    [Column("RfidTID")]
    public string? RfidTid { get; set; }

    [StringLength(24)]
    public string? Antenna { get; set; }

    public float? BatteryPercentage { get; set; }

    public float? Distance { get; set; }

    /// <summary>
    /// Maps to the SQL Server time type, so a duration must be under 24 hours.
    /// </summary>
    public TimeSpan? Duration { get; set; }

    [StringLength(250)]
    public string? Notes { get; set; }

    [StringLength(250)]
    public string? Info1Description { get; set; }

    [StringLength(24)]
    public string? Info1Value { get; set; }

    [StringLength(250)]
    public string? Info2Description { get; set; }

    [StringLength(24)]
    public string? Info2Value { get; set; }

    [StringLength(250)]
    public string? Info3Description { get; set; }

    [StringLength(24)]
    public string? Info3Value { get; set; }
}
