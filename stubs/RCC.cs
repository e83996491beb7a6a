// Stand-ins for the car controller and camera of a third-party vehicle package that cannot be had:
// the game only enables and disables the controller and points the camera at a car. No driving,
// no physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
