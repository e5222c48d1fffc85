/*
 * Logs one call made with an ApiKey: client IP, time, response code, response time and length, and
 * the resolved path, query, controller, action, method and endpoint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

/// <summary>
/// Separate single-column indexes on DateTime and ResponseCode speed up lookups by time range or by
/// status.
/// </summary>
[Index(nameof(DateTime))]
[Index(nameof(ResponseCode))]
public class Request
{
    [Key]
    public int Id { get; set; }

    public int ApiKeyId { get; set; }

    public string ClientIp { get; set; } = null!;

    public DateTime DateTime { get; set; }

    public int ResponseTime { get; set; }

    public int ResponseCode { get; set; }

    public long ResponseLength { get; set; }

    public string? EffectivePath { get; set; }

    public string? QueryString { get; set; }

    public string? Controller { get; set; }

    public string? Action { get; set; }

    public string? Method { get; set; }

    public string? Endpoint { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("Requests")]
    public ApiKey ApiKey { get; set; } = null!;
}
