/// <summary>
/// Two game statuses, with Recverse as zero and Again as one.
/// </summary>
public enum GameStatus {
	Recverse = 0,
	Again = 1,
}
