/*
 * Gives two burn sprites a random spin about Z on start, and may mirror the first horizontally and
 * the second vertically, so repeated marks look varied.
 */
using UnityEngine;

public class BurnMark : MonoBehaviour
{
    public GameObject burn1;
    public GameObject burn2;

    private float scaleX;
    private float scaleY;

    void Start()
    {
        burn1.transform.rotation = Quaternion.Euler(0, 0, Random.Range(180f, -180f));
        burn2.transform.rotation = Quaternion.Euler(0, 0, Random.Range(180f, -180f));

        // Rounding a random value in 0 to 1 gives 0 or 1, each about half the time, and the 0.5
        // tests below choose the mirror.
        scaleX = Mathf.Round(Random.Range(0,1.0f));
        scaleY = Mathf.Round(Random.Range(0,1.0f));

        if(scaleX > 0.5f)
        {
            burn1.transform.localScale = new Vector3(-1,1,1);
        }

        if(scaleY >0.5f)
        {
            burn2.transform.localScale = new Vector3(1,-1,1);
        }
    }
}
