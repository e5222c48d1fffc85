/*
 * Stores a vehicle position with optional speed, direction and odometer. Source plus SourceId is
 * unique, so each source record is stored once.
 */
using Microsoft.EntityFrameworkCore;
using Aldavo.Labs.YardTalker.TalkerEntities.Entities.Shared;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Index(nameof(Source), nameof(SourceId), Name = "IX_ItemSourceSeek", IsUnique = true)]
public class FollowItem : FollowBase
{
    public float? Speed { get; set; }    

    public float? Direction { get; set; }    

    public float? Odometer { get; set; }    
}
