/// <summary>
/// Enumerations of client peer states and of disconnect causes. PeerState values count up from 0 in
/// declaration order, while DisconnectCause members carry explicit integer codes that are not
/// listed in numeric order.
/// </summary>
public enum PeerState
{
    /// <summary>
    /// Uninitialized comes first, so it is 0 and the default PeerState value.
    /// </summary>
    Uninitialized,
    PeerCreated,
    Connecting,
    Connected,
    Queued,
    Authenticated,
    JoinedLobby,
    DisconnectingFromMasterserver,
    ConnectingToGameserver,
    ConnectedToGameserver,
    Joining,
    Joined,
    Leaving,
    DisconnectingFromGameserver,
    ConnectingToMasterserver,
    ConnectedComingFromGameserver,
    QueuedComingFromGameserver,
    Disconnecting,
    Disconnected,
    ConnectedToMaster
}

/// <summary>
/// Causes of a lost or refused connection.
/// </summary>
public enum DisconnectCause
{
    ExceptionOnConnect = 1023,
    TimeoutDisconnect = 1040,
    InternalReceiveException = 1039,
    DisconnectByServer = 1041,
    DisconnectByServerLogic = 1043,
    DisconnectByServerUserLimit = 1042,
    Exception = 1026
}
