using System.ComponentModel;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Enums;

/// <summary>
/// This enum will represent the type of event that has can be imported by the ETL Services of
/// the servers.
/// </summary>
public enum GeoImportableEvent
{
    /// <summary>
    /// Vehicle has stopped: 0km/h detected
    /// </summary>
    [Description("Fermo")] Stop = FollowEventType.Stop,

    /// <summary>
    /// Binary has been found on the exotag reader
    /// </summary>
    [Description("Riconoscimento TAG RFID")] Rfid = FollowEventType.Rfid,

    /// <summary>
    /// The brushes has been activated
    /// </summary>
    [Description("Attivazione spazzole")] Brush = FollowEventType.Brush,

    /// <summary>
    /// Binary has been present on exotag, but it has not been able to understand it
    /// </summary>
    [Description("Mancata lettura TAG RFID")] NoRead = FollowEventType.NoRead,

    /// <summary>
    /// The engine key has been turned to the main position (engine on)
    /// </summary>
    [Description("Accensione motore")] IgnitionOn = FollowEventType.IgnitionOn,

    /// <summary>
    /// The engine key has been turned to the zero position (engine off)
    /// </summary>
    [Description("Spegnimento motore")] IgnitionOff = FollowEventType.IgnitionOff,

    /// <summary>
    /// The force (presa di forza) has been activated
    /// </summary>
    [Description("Attivazione presa di forza")] PtoOn = FollowEventType.PtoOn,

    /// <summary>
    /// The binary has been read twice in a row, and the response was returned accordingly
    /// </summary>
    [Description("Riconoscimento TAG RFID in modalità 'Doppia Lettura'")] DoubleRead = FollowEventType.DoubleRead,

    /// <summary>
    /// The proximity sensor on the machine has detected a container that is half way up the path
    /// </summary>
    [Description("Attivazione del sensore di prossimità a metà della traiettoria compiuta dal contenitore nella fase di ribaltamento")] ProximityOn = FollowEventType.ProximityOn,

    /// <summary>
    /// The proximity sensor on the machine has detected a container that is no longer present half way up the path
    /// </summary>
    [Description("Disattivazione del sensore di prossimità a metà della traiettoria compiuta dal contenitore nella fase di ribaltamento")] ProximityOff = FollowEventType.ProximityOff,

    /// <summary>
    /// The brushes has been deactivated
    /// </summary>
    [Description("Disattivazione delle spazzole")] BrushOff = FollowEventType.BrushOff,

    /// <summary>
    /// An anomaly (generic) has been detected
    /// </summary>
    [Description("Anomalia rilevata")] Anomaly = FollowEventType.Anomaly,
}
