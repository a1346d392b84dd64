using UnityEngine;

namespace EpicToonFX{
public class ETFXPitchRandomizer : MonoBehaviour {

	public float randomPercent = 10f;

	void Start () {
		// 10 percent shifts pitch by up to ±10 percent of the current pitch.
		GetComponent<AudioSource>().pitch *= 1 + Random.Range(-randomPercent/100, randomPercent/100);
	}
}
}
