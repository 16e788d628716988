/// <summary>
/// Names of the networked FSM events the game server fires on a hero; used as
/// NetFSMWrapper.NetEvent(option.ToString()).
/// </summary>
public enum NetEventOptions
{
	ToDisconnected
}
