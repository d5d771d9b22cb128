/*
 * Runs the results screen after a versus match and offers a rematch. Start calls Show, which fills
 * the labels, wires the two buttons and, once the screen transition has hidden, grants or
 * withholds the prize, reports analytics and asks the opponent whether it will rematch. A tap on
 * the go button leads through the lives check to Open, then to Rematch when the player can afford
 * the stake. The stillHere flag is shared by every exit path, so the 30-second idle timeout only
 * sends the player back to the lobby if nothing else has already left the screen.
 */
using RSG;
using UnityEngine;

public class VsMatchResultCtrl : MonoBehaviour
{

    public TMPro.TextMeshPro title;
    public TMPro.TextMeshPro result;
    public TMPro.TextMeshPro vs;
    public TMPro.TextMeshPro winLabel;
    public TMPro.TextMeshPro winChips;
    public TMPro.TextMeshPro winTrophies;
    public TMPro.TextMeshPro meName;
    public TMPro.TextMeshPro oppoName;
    public UserImageController meImg;
    public UserImageController oppoImg;
    public WinningsAnim trophyAnim;
    public WinningsAnim chipAnim;
    public PlayerRematchBubble meBubble;
    public PlayerRematchBubble oppBubble;
    public tk2dUIItem goBtn;
    public tk2dUIItem cancelBtn;
    public GameObject chipPile;
    public GameObject trophyPile;
    public GameObject leavesL;
    public GameObject leavesR;
    public WinningsAnim winningsAnim;

    /// <summary>
    /// Cleared by every path that leaves or commits to leaving, so the delayed timeout in Show does
    /// nothing afterwards.
    /// </summary>
    bool stillHere = true;
    Arena arena;
    /// <summary>
    /// Written outside this class before the screen shows; Show reads it to pick the won or lost
    /// branch.
    /// </summary>
    public static bool homeTeamWon;

    void Start()
    {
        Show();
    }

    /// <summary>
    /// Commits to the rematch: it deducts the stake locally, tells the server the match started,
    /// and loads the level after a one-second delay so the animations can play.
    /// </summary>
    void Rematch()
    {
        winningsAnim.Run(arena.stakeChips, arena.stakeChips, 15);
        FabTween.alpha(chipPile, 1, 1.0f).setEase(LeanTweenType.easeOutQuad);
        FabTween.alpha(trophyPile, 1, 1.0f).setEase(LeanTweenType.easeOutQuad);

        // Counts the chip label up from 0 to the arena prize over one second, the reverse of the
        // countdown in Show.
        LeanTween.value(winChips.gameObject, (v) =>
        {
            winChips.text = ((int)v).ToString();
        }, 0, arena.winChips, 1.0f);
        Arena.ApiStartMatch(arena.number);
        UserModel.me.IncChips(-arena.stakeChips);
        // The arena number is padded to four digits for the event id, so arena 7 gives
        // "StartArena_0007".
        Analytics.ResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, "vs", "StartArena_" + arena.number.ToString().PadLeft(4, '0'), arena.stakeChips, "chips");
        Sounds.PlayBg("Crowd");
        LeanTween.delayedCall(gameObject, 1, () => { Nav.GoVsLevel(); });

    }

    void OutOfChips(int stakeChips)
    {
        BuyChipsCtrl buyChipsPopup = Prefabs.GetPooled("BuyChips").GetComponent<BuyChipsCtrl>();
        // The popup gets the shortfall, so with 80 chips and a stake of 100 it is asked for 20.
        buyChipsPopup.Show("StartRematchArena" + arena.number, goBtn.gameObject, stakeChips - UserModel.me.gameState.chips, () => { }, () => { });
    }

    void Open()
    {
        // Both buttons are hidden before the opponent answers, so the player cannot tap again
        // while the reply is pending.
        if (UserModel.me.gameState.chips >= arena.stakeChips)
        {
            goBtn.gameObject.SetActive(false);
            cancelBtn.gameObject.SetActive(false);

            meBubble.V();
            // Uses the same promise that Show already queried, so an answer that has already
            // arrived returns at once.
            VsOpponent.current.Rematch(!homeTeamWon).Then(b =>
            {
                if (b)
                {
                    oppBubble.V();
                    stillHere = false;
                    Rematch();
                }
                else
                {
                    oppBubble.X();
                    goBtn.gameObject.SetActive(false);
                    cancelBtn.gameObject.SetActive(false);
                    stillHere = false;
                    LeanTween.delayedCall(gameObject, 1, () => { Nav.GoVsLobby(); });
                }
            });
        }
        else
        {
            OutOfChips(arena.stakeChips);
        }
    }

    void Show()
    {
        // The piles are set to their starting opacity here and faded in after the transition
        // hides.
        FabTween.alpha(chipPile, 1, 0f);
        FabTween.alpha(trophyPile, 1, 0f);
        ClickTut tut = null;

        oppoImg.userImage.sprite = null;
        this.gameObject.SetActive(true);


        arena = Arena.current;
        Texts.TranslateText(title, "arenaName" + arena.number);
        Texts.ApplyRtl(meName, UserModel.me.name);
        Texts.ApplyRtl(oppoName, VsOpponent.current.name);
        result.gameObject.SetActive(true);
        if (homeTeamWon)
        {
            Texts.TranslateText(result, "youWon");
            result.color = new Color(242f / 255f, 216f / 255f, 0f / 255f, 1);
            this.leavesL.SetActive(true);
            this.leavesR.SetActive(true);
        }
        else
        {
            Texts.TranslateText(result, "youLost");
            result.color = Color.white;
            this.leavesL.SetActive(false);
            this.leavesR.SetActive(false);
            // On a loss the opponent's own trophy count is raised by the prize.
            VsOpponent.current.trophies += arena.winTrophies;

        }


        // The score comes from the level controller's goal counts, home side first, e.g. "3-1".
        vs.text = VsLevelCtrl.i.homeTeamGoals + "-" + VsLevelCtrl.i.awayTeamGoals;
        Texts.TranslateText(winLabel, "vsPrize");
        Texts.TranslateText(goBtn.GetComponentInChildren<TMPro.TextMeshPro>(), "vsRematch");
        Texts.TranslateText(cancelBtn.GetComponentInChildren<TMPro.TextMeshPro>(), "vsChickenOut");
        winChips.text = arena.winChips.ToString();
        winTrophies.text = arena.winTrophies.ToString();
        goBtn.OnClick += () =>
        {

            if (Nav.locked)
            {
                return;
            }
            if (tut != null)
            {
                Destroy(tut);
            }

            // With no lives left, Open is only reached through the second callback of the
            // unlimited-energy offer; the first and third callbacks show the no-lives popup.
            if (UserModel.me.gameState.currentLives == 0)
            {
                UnlimEnergy24Ctrl.ChanceShow(UnlimEnergyPlacement.noEnergyOffer, () =>
                {
                    Nav.ShowPopup(NoLivesPopupController.Name);
                }, () =>
                {
                    Open();
                }, () =>
                {
                    Nav.ShowPopup(NoLivesPopupController.Name);
                });
            }
            else
            {
                Open();
            }

        };
        goBtn.gameObject.SetActive(true);

        cancelBtn.OnClick += () =>
        {
            if (Nav.locked)
            {
                return;
            }
            stillHere = false;
            Nav.GoVsLobby();
        };


        // Until the local won1stMatch flag is set, neither button is offered and the coach message
        // at the end routes the player instead.
        if (UserLocalState.Local.won1stMatch == false)
        {
            goBtn.gameObject.SetActive(false);
            cancelBtn.gameObject.SetActive(false);
        }


        meImg.Show(UserModel.me.imageUrl);
        oppoImg.Show(VsOpponent.current.imageUrl);
        // Rewards, server calls and sounds wait until the screen transition has finished hiding.
        Transition.Hide().Then(() =>
        {
            if (homeTeamWon)
            {
                ConfettiManager.Rain(5);
                trophyAnim.Run(arena.winTrophies, 0, 0);
                chipAnim.Run(arena.winChips, 0, 15);
                // Chips and trophies are credited locally on a win, in addition to the ApiWinMatch
                // call below.
                UserModel.me.IncChips(arena.winChips);
                UserModel.me.IncTrophies(arena.winTrophies);

                Analytics.ResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Source, "vs", "WinArena_" + arena.number.ToString().PadLeft(4, '0'), arena.winChips, "chips");
                Analytics.ResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Source, "vs", "WinArena_" + arena.number.ToString().PadLeft(4, '0'), arena.winTrophies, "trophies");

                Arena.ApiWinMatch(arena.number);

                Sounds.PlayFx("Angels");
                Sounds.PlayFx("WinApplause");
                FabTween.shakeZ(result.gameObject, 3.6F, 0.06F, 100);
            }
            else
            {
                trophyAnim.Run(0, arena.winTrophies, 0);
                chipAnim.Run(0, arena.winChips, 15);
                // A loss costs a life through UserModel.Fail unless free energy is on; the power
                // meter is then refreshed to match.
                if (UserModel.me.gameState.freeEnergyOn == false)
                {
                    UserModel.Fail();
                    PowerMeterController.i.SetPower();
                    FabCamera.MediumShake();
                }
                Arena.ApiLoseMatch(arena.number);
                Sounds.PlayFx("LoseApplause");
            }

            FabTween.alpha(chipPile, 0, 1f).setEase(LeanTweenType.easeOutQuad);
            FabTween.alpha(trophyPile, 0, 1f).setEase(LeanTweenType.easeOutQuad);

            // Counts the prize label down to 0 and then clears it; the follow-up screen is chosen
            // only once this finishes.
            LeanTween.value(winChips.gameObject, (v) =>
            {
                winChips.text = ((int)v).ToString();
            }, arena.winChips, 0, 1.0f).setOnComplete(() =>
            {
                winChips.text = string.Empty;
                // The flag is set here after either outcome, so the coach message appears only on
                // the first results screen.
                if (UserLocalState.Local.won1stMatch == false)
                {
                    UserLocalState.Local.won1stMatch = true;
                    Coach.Show(Texts.TranslateTextRaw("onboard6"), Texts.TranslateTextRaw("ok"), 0.25f).Then((b1) =>
                    {
                        Nav.GoVsLobby();
                    });
                }
                else
                {
                    LevelUpCtrl.Show();
                }

            });

            // The opponent is asked at once, so its bubble shows a yes or no before the player
            // taps; a refusal hides only the go button and leaves cancel available.
            VsOpponent.current.Rematch(!homeTeamWon).Then(b =>
            {
                if (b)
                {
                    oppBubble.V();
                }
                else
                {
                    oppBubble.X();
                    goBtn.gameObject.SetActive(false);
                    stillHere = false;
                }

            });

            // The timeout is armed only after the first match has been played, and it fires only
            // if stillHere is still true 30 seconds later.
            if (UserLocalState.Local.played1stMatch == true)
                LeanTween.delayedCall(gameObject, 30, () =>
                {
                    if (stillHere == true)
                    {
                        stillHere = false;
                        oppBubble.X();
                        Nav.GoVsLobby();
                    }
                });
            // State is saved right after the rewards are applied, without waiting for the
            // animations or the opponent's answer.
            State.SaveState();
        });
    }
}
