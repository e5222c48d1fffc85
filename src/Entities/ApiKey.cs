/*
 * Central API key entity: a unique key string with owner details, optional expiry and daily limit,
 * an active flag, an administrator flag and a six-digit docs PIN, plus navigations to every child
 * table. Every child row points back here through a non-nullable ApiKeyId, so by EF Core
 * convention, deleting a key cascades to its requests, allow-lists, company, order and campaign
 * links, and older limits.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

/// <summary>
/// Unique index: inserting a row, or updating one, to a Key already held by another row fails in
/// SQL Server.
/// </summary>
[Index(nameof(Key), IsUnique = true)]
public class ApiKey
{
    [Key]
    public int Id { get; set; }

    [Required]
    [StringLength(64)]
    public string Name { get; set; } = null!;

    [Required]
    [StringLength(128)]
    public string Email { get; set; } = null!;

    public string? Description { get; set; }

    [Required]
    [StringLength(500)]
    public string Key { get; set; } = "temp_placeholder";

    public DateTime? ExpireDate { get; set; }

    public int? DailyLimit { get; set; }

    [Required]
    [Obsolete("Checking IP for the ApiKey has been deprecated and will be removed in the next Major version. All ip will be allowed by default, if no AllowedIp related entity exists.")]
    public bool AllowAllIpByDefault { get; set; }

    public bool Active { get; set; } = true;

    /// <summary>
    /// DateTime.Now gives server-local time, set when the object is constructed; when a row is
    /// loaded, EF overwrites it with the stored value.
    /// </summary>
    [Required]
    public DateTime CreatedDate { get; set; } = DateTime.Now;

    [Required]
    [StringLength(255)]
    public Guid UniqueIdentifier { get; set; } = Guid.NewGuid();

    [Required]
    [Obsolete("Checking Action for the ApiKey has been deprecated ad will be removed in the next Major version. Only action described be the AllowedEndpoints could be called by a single ApiKey")]
    public bool AllowAllActionByDefault { get; set; }

    /// <summary>
    /// GetInt32 excludes its upper bound, so the PIN lies between 100000 and 999998 and always has
    /// six digits.
    /// </summary>
    [Required]
    public int DocsPin { get; set; } = RandomNumberGenerator.GetInt32(100000, 999999);

    public string? DataImportProvider { get; set; }

    public bool IsAdministrator { get; set; }

    /// <summary>
    /// The collections start as empty HashSets, so a new key can take children before saving; a
    /// loaded key fills them only when the query includes them.
    /// </summary>
    [InverseProperty(nameof(ApiKeyCompany.ApiKey))]
    public ICollection<ApiKeyCompany> ApiKeyCompanies { get; set; } = new HashSet<ApiKeyCompany>();

    [InverseProperty(nameof(ApiKeyOrder.ApiKey))]
    public ICollection<ApiKeyOrder> ApiKeyOrders { get; set; } = new HashSet<ApiKeyOrder>();

    [InverseProperty(nameof(ApiKeyGestoCampaign.ApiKey))]
    public ICollection<ApiKeyGestoCampaign> ApiKeyGestoCampaigns { get; set; } = new HashSet<ApiKeyGestoCampaign>();

    [InverseProperty(nameof(AllowedEndpoint.ApiKey))]
    public ICollection<AllowedEndpoint> AllowedEndpoints { get; set; } = new HashSet<AllowedEndpoint>();

    [InverseProperty(nameof(AllowedIp.ApiKey))]
    public ICollection<AllowedIp> AllowedIps { get; set; } = new HashSet<AllowedIp>();

    [InverseProperty(nameof(Request.ApiKey))]
    public ICollection<Request> Requests { get; set; } = new HashSet<Request>();

    [Obsolete("Checking ActionLimit has been Deprecated, use the AllowedEndpoints collection instead")]
    [InverseProperty(nameof(ActionLimit.ApiKey))]
    public ICollection<ActionLimit> ActionLimits { get; set; } = new HashSet<ActionLimit>();

    [Obsolete("Checking IpLimit has been Deprecated, use the AllowedIps collection instead")]
    [InverseProperty(nameof(IpLimit.ApiKey))]
    public ICollection<IpLimit> IpLimits { get; set; } = new HashSet<IpLimit>();
}
