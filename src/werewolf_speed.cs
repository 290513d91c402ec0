using UnityEngine;

/// <summary>
/// The werewolf's mover: the same as skeleton_speed, which wolf_villeger switches by this name.
/// </summary>
public class werewolf_speed : skeleton_speed {
}
