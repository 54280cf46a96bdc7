/// <summary>
/// Whether the level is being played: not until Instruction.Ok calls Play. Pause leaves
/// Time.timeScale alone, so the count-up and the game-over waits after it still run.
/// </summary>
public class GameState {

	static bool playing;

	public static void Play () {
		playing = true;
	}

	public static void Pause () {
		playing = false;
	}

	public static bool isPlaying () {
		return playing;
	}
}
