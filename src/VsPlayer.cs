/*
 * A MonoBehaviour with no members; VsLevelCtrl passes its awayPlayers list to the captain.
 */
using UnityEngine;

public class VsPlayer : MonoBehaviour {
}
