/*
 * A MonoBehaviour with no members; VsLevelCtrl passes two of them to the opponent captain.
 */
using UnityEngine;

public class VsGoal : MonoBehaviour {
}
