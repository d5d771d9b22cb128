/*
 * Pairs a sponsor name with the number of its sprite image.
 */
using UnityEngine;

public class Sponsor
{
    public string name;
    public int img;

    public Sponsor(string name, int img)
    {
        this.name = name;
        this.img = img;
    }
}
