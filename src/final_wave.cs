using UnityEngine;

/// <summary>
/// The "final wave" banner: it shows, fades and goes as Transparency_Only does.
/// </summary>
public class final_wave : Transparency_Only {
}
