/*
 * Pairs a GameObject with a float size; the empty constructor leaves both default.
 */
using UnityEngine;

public class DockItem
{
	public GameObject item;
	public float size;

	public DockItem()
	{
	}

	public DockItem(GameObject item, float size)
	{
		this.item = item;
		this.size = size;
	}
}
