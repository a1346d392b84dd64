/*
 * Spins its object every frame by rotateVector degrees per second about each axis, in local space
 * unless rotateSpace is World.
 */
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
			transform.Rotate(rotateVector * Time.deltaTime, Space.World);
		}
	}
}
}
