// Stand-in for 2D Toolkit (sprites and UI): components holding sprite state; clicks come from SimulateClick.
using System;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour {
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public string spriteName;

	MeshRenderer Rend {
		get {
			var r = GetComponent<MeshRenderer>();
			return r == null ? gameObject.AddComponent<MeshRenderer>() : r;
		}
	}

	public int SortingOrder {
		get { return Rend.sortingOrder; }
		set { Rend.sortingOrder = value; }
	}

	/// <summary>
	/// Only records the name, unlike 2D Toolkit, which looks it up in the sprite collection.
	/// </summary>
	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSprite : tk2dBaseSprite {
}

public class tk2dSlicedSprite : tk2dBaseSprite {
	public Vector2 dimensions;
}

public class tk2dTiledSprite : tk2dBaseSprite {
	public Vector2 dimensions;
}

public class tk2dUIItem : MonoBehaviour {
	public event Action OnClick;

	public void SimulateClick() {
		if (OnClick != null) OnClick();
	}
}

public class tk2dUIScrollableArea : MonoBehaviour {
	public GameObject contentContainer;
	public float ContentLength;
}
