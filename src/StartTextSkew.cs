/*
 * Draws the word START through an IMGUI matrix whose first row shears x by skew times y.
 */
using UnityEngine;

public class StartTextSkew : MonoBehaviour {
    public float skew = 0;
    Matrix4x4 mat;

    void OnGUI() {
        mat = Matrix4x4.identity;
        mat.SetRow(0, new Vector4(1, skew, 0, 0));
        GUI.matrix = mat;
        GUI.TextArea(new Rect(0, 0, 50, 50), "START");
    }
}   
