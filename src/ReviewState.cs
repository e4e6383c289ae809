/// <summary>
/// Two review states, with Off as zero and On as one.
/// </summary>
public enum ReviewState {
	Off = 0,
	On = 1,
}
