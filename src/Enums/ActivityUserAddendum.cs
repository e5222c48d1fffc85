using System.ComponentModel;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Enums;

/// <summary>
/// Representing valid type of addendum that a Driver of a vehicle can manually insert as part base on the assigned activity,
/// they will have 3 fields in each <see cref="Activity"/> that will have the kind of addendum code, a numerical quantity (as example NumSede, NumPasto, NumRCC)
/// and a description (if applicable, since not every addendum type do have this field)
/// </summary>
public enum ActivityUserAddendum
{
    #region Reperibilita
    /// <summary>
    /// Driver has performed on call service for the given day
    /// </summary>
    [Description("RCC - Reperibilità a Chiamata")]
    AvailabilityOnCall = 0,
    /// <summary>
    /// Driver has performed on not-call service for the given day
    /// </summary>
    [Description("RCS - Reperibilità senza Chiamata")]
    AvailabilityWithoutCall = 1,
    #endregion
    #region Drivers
    /// <summary>
    /// Driver has driven the vehicle with has the driver assistant, the quantity value is ignored
    /// </summary>
    [Description("AUT 0.5 - Autista Doppio")]
    DriverAssistant = 2,
    /// <summary>
    /// Driver has driven the vehicle as single operator, the quantity value is ignored
    /// </summary>
    [Description("AUT 1 - Autista Singolo")]
    SingleDriver = 3,
    #endregion
    #region Allowances or charges
    /// <summary>
    /// Driver must have meals, the quantity value is ignored
    /// </summary>
    [Description("Pasto")]
    Meal = 4,
    /// <summary>
    /// Driver has change his yard (moving from one yard to the other), the quantity value is ignored
    /// </summary>
    [Description("Sede - Cambio Sede")]
    YardChange = 5,
    /// <summary>
    /// Omni (that stand for Onnicomprensiva) allowance, the quantity value is ignored
    /// </summary>
    [Description("Omni - Omnicomprensiva")]
    Omni = 6,
    /// <summary>
    /// Driver has required trailer assistance, the quantity value is ignored
    /// </summary>
    [Description("Rimorchio")]
    Rimo = 7,
    /// <summary>
    /// Driver has gone on travel, the quantity value is ignored
    /// </summary>
    [Description("Trasferta")]
    Tras = 8,
    #endregion
}
