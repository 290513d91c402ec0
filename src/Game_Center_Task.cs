using UnityEngine;

/// <summary>
/// Signs the player in for the "gc" reward; check_Authentication holds the result.
/// </summary>
public class Game_Center_Task : MonoBehaviour {

	public static bool check_Authentication;

	public void start()
	{
		Social.localUser.Authenticate((bool success) => {
			check_Authentication = success;
		});
	}

	public void OnMouseDown_()
	{
		start();
	}
}
