using System.ComponentModel;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Enums;

/// <summary>
/// Represent the different type of administrative fees that may be present on a card,
/// every card with a valid administrative expiry datatime will have this value set
/// </summary>
public enum ExpiryAdministrativeType: byte
{
    /// <summary>
    /// Value is invalid there is some kind of error
    /// </summary>
    [Description("Non Amministrativa")] NotAdministrative,
    /// <summary>
    /// Car tax expiry
    /// </summary>
    [Description("Tassa di Proprietà")] CarTax,
    /// <summary>
    /// Inspection expiry
    /// </summary>
    [Description("Revisione")] Inspection,
    /// <summary>
    /// Insurance expiry
    /// </summary>
    [Description("Assicurazione")] Insurance,
    /// <summary>
    /// Leasing expiry
    /// </summary>
    [Description("Leasing")] Leasing,
    /// <summary>
    /// Rental expiry
    /// </summary>
    [Description("Noleggio")] Rental
}
