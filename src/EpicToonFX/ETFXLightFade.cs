/*
 * Fades the Light on this object linearly from its starting intensity to zero over life seconds,
 * and with killAfterLife set destroys the object once it is dark.
 */
using UnityEngine;

namespace EpicToonFX{
public class ETFXLightFade : MonoBehaviour {
    [Header("Lifetime in Seconds")]
    public float life = 2f;
    public bool killAfterLife = false;

    private Light li;
    private float initIntensity;
    private float startTime;
	
    void Start () {;
        li = GetComponent<Light>();
        initIntensity = li.intensity;
        startTime = Time.time;
    }
		
    void Update () {
        if(li == null){
            return;
        }

        // Intensity only reaches 0 once life seconds have passed, so the object is destroyed on
        // the frame after the fade ends.
        if(li.intensity <= 0 && killAfterLife){
            Destroy (gameObject);
            return;
        }else{
            // Fades from spawn; after life seconds it is 0.
            li.intensity = Mathf.Lerp (initIntensity, 0, (Time.time - startTime) / life);
        }
    }
}
}
