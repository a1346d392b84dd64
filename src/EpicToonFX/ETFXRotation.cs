using UnityEngine;

namespace EpicToonFX{
public class ETFXRotation : MonoBehaviour {

	[Header("Default is Local Space")]
	public Vector3 rotateVector = Vector3.zero;
	public spaceEnum rotateSpace;
	public enum spaceEnum { Local, World}
	
	void Start () {
	}
	
	void Update () {
		if(rotateSpace == spaceEnum.Local){
			transform.Rotate(rotateVector * Time.deltaTime);
		}else{
			// All-zero quaternion is not a valid rotation; the world-space rotation is then
			// applied to this reset value every frame, so the world option never builds up a spin.
			transform.rotation = new Quaternion(0,0,0,0);
			transform.Rotate(rotateVector * Time.deltaTime, Space.World);
		}
	}
}
}
