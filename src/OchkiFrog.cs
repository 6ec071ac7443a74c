using UnityEngine;

public class OchkiFrog : MonoBehaviour {
	/// <summary>
	/// Starts at 0 unless set in the Inspector; this class never resets it.
	/// </summary>
	public int schiot;//Очки игрока за раунд
}
