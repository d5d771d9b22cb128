/*
 * Shows one player's picture, name, trophies, score and, when an energy meter is attached, battle
 * energy.
 */
using UnityEngine;

public class VsUserPanelCtrl : MonoBehaviour
{
    public UserImageController userImage;
    public TMPro.TextMeshPro uname;
    public TMPro.TextMeshPro score;
    public TMPro.TextMeshPro trophies;
    public EnergyMeter energy;

    bool isMyTurn;

    /// <summary>
    /// The score always starts at "0"; the energy meter is optional and is skipped when absent,
    /// here and in SetEnergy.
    /// </summary>
    public void Init(VsLevelPlayer user)
    {
        this.userImage.Show(user.imageUrl);
        score.text = "0";
        Texts.ApplyRtl(uname, user.name);
        trophies.text = user.trophies.ToString();
        if (this.energy != null)
        {
            this.energy.Init(user.captain.personality.battleEnergy);
            this.energy.SetEnergy(user.captain.personality.currentBattleEnergy);
        }
    }

    public void SetScore(int newScore)
    {
        score.text = "" + newScore;
    }

    public void SetEnergy(int newEnergy)
    {
        if (this.energy != null)
        {
            this.energy.SetEnergy(newEnergy);
        }
    }
}
