using UnityEngine;

/// <summary>
/// Spawns enemy[0] every maximum_wait seconds at this position; other entries are never used.
/// </summary>
public class enemy_intanstiater : MonoBehaviour {
	
	public Transform[] enemy;
	
	public float timer_instater ;
	public float maximum_wait;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		timer_instater +=Time.deltaTime;
		
		if(timer_instater>maximum_wait)
		{
			Instantiate(enemy[0],transform.position,Quaternion.identity);
			timer_instater = 0f;
		}
	}
}
