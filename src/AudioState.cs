/// <summary>
/// Two audio states, with turnOff as zero and turnOn as one.
/// </summary>
public enum AudioState {
	turnOff = 0,
	turnOn = 1,
}
