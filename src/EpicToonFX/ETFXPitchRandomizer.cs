using UnityEngine;

namespace EpicToonFX{
public class ETFXPitchRandomizer : MonoBehaviour {

	public float randomPercent = 10f;

	void Start () {
		// 10 percent shifts pitch by up to ±0.1, added to the current pitch rather than scaled by
		// it.
		GetComponent<AudioSource>().pitch += Random.Range(-randomPercent/100, randomPercent/100);
	}
}
}
