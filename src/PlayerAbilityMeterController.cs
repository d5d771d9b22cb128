/*
 * Resizes a tiled cell bar and its sliced background to show a power value on a scale of 15. Start
 * records the full widths set on the sprites and then resolves a promise. The setters queue their
 * resizing on that promise, so calls made before Start are applied once it runs.
 */
using System;
using RSG;
using TMPro;
using UnityEngine;

public class PlayerAbilityMeterController : MonoBehaviour {
	public GameObject meterBg, cells, upgradeCells, title;
	private tk2dSlicedSprite meterBgSprite;
	private tk2dTiledSprite cellSprite;
	private tk2dTiledSprite upgradeCellSprite;
	private float maxX, maxBgX;
	private TextMeshPro titleTxt;

    Promise started = new Promise();

	void Start () {
		cellSprite = cells.GetComponent<tk2dTiledSprite>();
		meterBgSprite = meterBg.GetComponent<tk2dSlicedSprite>();
		maxX = cellSprite.dimensions.x;
		maxBgX = meterBgSprite.dimensions.x;
		if (upgradeCells != null) {
			upgradeCellSprite = upgradeCells.GetComponent<tk2dTiledSprite>();
		}

        started.Resolve();
	}

    public TextMeshPro TitleTxt {
        get {
            return title.GetComponent<TextMeshPro>();
        }
    }

	public void SetPower(int power, int maxPower) {
        try {
            started.Done(() => {
                // Width scales linearly: power 5 with maxX 30 gives 30 * 5/15 = 10.
                float powerPct = maxX * (power/15f);
                // The background follows maxPower and is stretched a further 3%, so maxBgX 30 with
                // maxPower 15 gives 30.9.
                float bgMaxPowerPct = maxBgX * (maxPower/15f) * 1.03f;
                cellSprite.dimensions = new Vector2(powerPct, cellSprite.dimensions.y);
                meterBgSprite.dimensions = new Vector2(bgMaxPowerPct, meterBgSprite.dimensions.y);
            });
        } catch (Exception e) {
            Logger.LogError(e);
        }
    }

    public void SetUpgradePower(int power) {
        try {
            started.Done(() => {
                if (upgradeCellSprite != null) {
                    float powerPct = maxX * (power/15f);
                    upgradeCellSprite.dimensions = new Vector2(powerPct, upgradeCellSprite.dimensions.y);
                }
            });
        } catch (Exception e) {
            Logger.LogError(e);
        }
	}
}
