/// <summary>
/// Ways of getting into a room.
/// </summary>
internal enum JoinType
{
    /// <summary>
    /// A new room is created.
    /// </summary>
    CreateGame,
    /// <summary>
    /// An existing room is joined by its name.
    /// </summary>
    JoinGame,
    /// <summary>
    /// Any available room is joined.
    /// </summary>
    JoinRandomGame
};


/// <summary>
/// Which transform values are written to the photon-stream.
/// </summary>
public enum OnSerializeTransform
{
    /// <summary>
    /// Only the positional values are written to the photon-stream
    /// </summary>
    OnlyPosition,

    /// <summary>
    /// Only the rotational values are written to the photon-stream
    /// </summary>
    OnlyRotation,

    /// <summary>
    /// Only the scale values are written to the photon-stream
    /// </summary>
    OnlyScale,

    /// <summary>
    /// Both position and rotational values are written to the photon-stream
    /// </summary>
    PositionAndRotation,

    /// <summary>
    /// All positional values (position, rotation and scale) are written to the photon-stream
    /// </summary>
    All
}

/// <summary>
/// Which rigidbody values are written to the photon-stream.
/// </summary>
public enum OnSerializeRigidBody
{
    /// <summary>
    /// Only velocity of the rigidbody is written to the photon-stream
    /// </summary>
    OnlyVelocity,

    /// <summary>
    /// Only angular velocity of the rigidbody is written to the photon-stream
    /// </summary>
    OnlyAngularVelocity,

    /// <summary>
    /// All properties of the rigidbody will be written (velocity, angular velocity)
    /// </summary>
    All
}

/// <summary>
/// Options to define how Unity's MonoBehaviour components will be synchronized by a PhotonView.
/// </summary>
public enum ViewSynchronization
{
    /// <summary>
    /// Turns synchronization off.
    /// </summary>
    Off,

    /// <summary>
    /// Updates are sent reliably and only when a value changed.
    /// </summary>
    ReliableDeltaCompressed,

    /// <summary>
    /// Updates are sent unreliably, regardless of actual changes.
    /// </summary>
    Unreliable
}

/// <summary>
/// Enumerates Photon Targets for sending RPCs
/// </summary>
public enum PhotonTargets
{
    /// <summary>Sends the RPC to everyone else and executes it immediately on this client.</summary>
    All,
    /// <summary>Sends the RPC to everyone else. This client does not execute the RPC.</summary>
    Others,
    /// <summary>Sends the RPC only to the MasterClient.</summary>
    MasterClient,
    /// <summary>Sends the RPC to everyone (including this client) through the server and buffers it for clients joining later.</summary>
    AllBuffered,
    /// <summary>Sends the RPC to everyone else through the server and buffers it for clients joining later.</summary>
    OthersBuffered
};

/// <summary>
/// Defines log output of Photon and the verbosity level to use for debugging purposes.
/// </summary>
public enum PhotonLogLevel
{
    /// <summary>Show only errors.</summary>
    ErrorsOnly,
    /// <summary>Show errors and info messages.</summary>
    Informational,
    /// <summary>Show all messages.</summary>
    Full
}

/// <summary>
/// Client connection states.
/// </summary>
public enum ConnectionState
{
    /// <summary>No connection to Photon. Initial state.</summary>
    Disconnected,

    /// <summary>The client is attempting to connect to a server.</summary>
    Connecting,

    /// <summary>The client is connected.</summary>
    Connected,

    /// <summary>Disconnecting means the client is going offline.</summary>
    Disconnecting,

    /// <summary>The application is being initialized.</summary>
    InitializingApplication
};
