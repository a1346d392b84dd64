/*
 * Plays the Game scene through scripted taps and waits, checking player health, enemy and boss
 * damage, kills, scrap rewards, pausing and saved loot. Each test calls Start with key=value
 * prefs, which later Pref reads show are saved settings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BattleTests : GameTest
{
    [Fact]
    public void WavesAreClearedStageByStageAndTheBossOpensTheReport()
    {
        Start();
        Run("scene Game", "wait 0.1");
        // The player starts each battle with 270 HP and the first helmet.
        Assert.Equal("270", Text("HpText"));
        Assert.Equal("DINO_helmet_1", GM.player.helmet.sprite.name);
        Assert.Equal(1, Pref("MAX_LOOT_LEVEL"));
        Run("wait 1.5");
        Assert.True(Count("Bullet(Clone)") > 0);
        Until(() => GM.kills > 0, 5f);
        Assert.Contains(Engine.Live(), g => g.name == "Scrap(Clone)" && g.GetComponent<Scrap>().sprite.material.color.g < 0.7f);
        // Stage 3 is the boss stage, so the warning and both boss objects appear.
        Until(() => GM.curStage == 3, 30f);
        Assert.True(Obj("Warning").activeSelf);
        Assert.True(Obj("Boss").activeSelf && Obj("Boss4").activeSelf);
        Until(() => GM.LM.isResult, 40f);
        Assert.Equal(1, Count("ExplosionBossDead(Clone)"));
        Assert.True(Get<Boss_HP>("BossHP").line.rectTransform.localScale.x < 1f);
        Assert.Equal(9, GM.kills);
        // Three times 100 + 150 + 200 gives 1350, the total that the report and the saved pref
        // show below.
        Assert.Equal(3 * (100 + 150 + 200), GM.newScrap);
        Run("wait 4");
        Assert.Equal("100%", Text("ProgressValue"));
        Assert.Equal("1350", Text("ScrapValue"));
        Assert.Equal(1350, Pref("scrap"));
        // Continue on the report returns to the Menu scene.
        Run("tap Report.Continue", "wait 0.6");
        Assert.Equal("Menu", SceneManager.current);
    }

    [Fact]
    public void EnemyShotsKillThePlayerAndTheReportOpens()
    {
        // With these prefs the player dies from enemy fire, which stops time, logs an interstitial
        // and freezes every animator.
        Start("hp=-30", "stat_bullet=0");
        Run("scene Game");
        Until(() => GM.player.isDie, 20f);
        Assert.True(Get<Image>("HpBar/Hp").fillAmount <= 0f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("Interstitial", Log);
        Assert.Equal(Vector3.one, Obj("Report").transform.localScale);
        Assert.All(Object.FindObjectsOfType<Animator>(), a => Assert.Equal(0f, a.speed));
    }

    [Fact]
    public void PauseStopsTimeContinueResumesAndQuitOpensTheMap()
    {
        Start("language=1");
        Run("scene Game", "wait 0.5", "tap LevelManager.Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("PAUSE", Text("Pause/Pause"));
        Run("tap Pause.PressContinue");
        // Continue restores normal time and shrinks the pause panel to zero.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, Obj("Pause").transform.localScale.x);
        Assert.Equal(1, Pref("curStage"));
        Run("tap LevelManager.Pause", "tap Pause.PressQuit", "wait 0.6");
        Assert.Equal("Menu", SceneManager.current);
    }

    [Fact]
    public void PlayerDamageIsCutByDefenceAndByHitsTakenWhileAttacking()
    {
        Start("defence=20");
        Run("scene Game", "wait 0.1", "tap Player.ChangeState Attack", "tap Player.Damage_Physical 10 2");
        // Starting from 270, a 10, 2 hit costs 6 while attacking with defence 20, and 14 while
        // running.
        Assert.Equal("264", Text("HpText"));
        Run("tap Player.ChangeState Run", "tap Player.Damage_Physical 10 2");
        Assert.Equal("250", Text("HpText"));
    }

    [Fact]
    public void AHitLowersTheEnemyBarAndADeathDropsScrapAndCounts()
    {
        Start("stat_bullet=0");
        Run("scene Game", "wait 0.5", "tap Shooter.Damage_Physical 5 0");
        // 5 damage leaves the bar at 10/15, so this enemy has 15 HP.
        Assert.Equal(10f / 15f, Get<EnHp>("Shooter/Hp").lineTransform.localScale.x, 3);
        Run("tap Shooter.Damage_Physical 50 0");
        Assert.Equal(1, GM.kills);
        Assert.Equal(100, GM.newScrap);
        Assert.Equal(3, Count("Scrap(Clone)"));
        Assert.Equal(1, Count("DestroyEnemy(Clone)"));
        // Hitting the dead enemy again adds no kill and no scrap, and the dropped pieces are gone
        // after 2.1 seconds.
        Run("wait 0.1", "tap Shooter.Damage_Physical 50 0");
        Assert.Equal(1, GM.kills);
        Assert.Equal(100, GM.newScrap);
        Assert.False(Obj("Shooter").activeSelf);
        Run("wait 2.1");
        Assert.Equal(0, Count("Scrap(Clone)"));
    }

    [Fact]
    public void SavedLootIsReadBackForTheLevel()
    {
        Start("SAVE_LOOT0=0", "MAX_LOOT_LEVEL=5", "loot_0_2=7", "loot_0_4=9", "loot_0_34=5", "loot_0_36=6");
        Run("scene Game", "wait 0.1");
        // Each loot_0_N pref lands on Loot object N/2 + 1: 2 gives Loot2, 4 gives Loot3, 34 gives
        // Loot18 and 36 gives Loot19.
        Assert.Equal(new[] { 7, 9, 5, 6 }, new[] { "Loot2", "Loot3", "Loot18", "Loot19" }.Select(l => Get<Loot>(l).level_id));
    }

    [Fact]
    public void Boss4ShootsThePlayerLaunchesRocketsAndItsDeathOpensTheReport()
    {
        Start("stat_bullet=0");
        Run("scene Game", "wait 0.1", "tap Boss4.SetActive true", "tap Boss4.Init 0 0", "wait 0.1", "tap Boss4/Gun.StartShooting", "wait 1");
        Assert.True(int.Parse(Text("HpText")) < 270);
        Run("tap Boss4/Gun.StopShooting", "tap Shooter.SetActive false", "wait 1");
        float hp = Get<Image>("HpBar/Hp").fillAmount;
        Run("tap Boss4/Gun.Shot", "wait 1");
        // One shot costs bossPower[0] × 1.5 HP, shown as a share of the 270-point bar.
        Assert.Equal(hp - GM.bossPower[0] * 1.5f / 270f, Get<Image>("HpBar/Hp").fillAmount, 4);
        Run("tap Boss4.Launch 0");
        Assert.Equal(1, Count("Rocket(Clone)"));
        Run("tap Boss4.Damage_Physical 40 0");
        // 40 damage leaves two thirds of the bar, so this boss has 120 HP, and the next 200 kills
        // it.
        Assert.Equal(1f - 40f / 120f, Get<Boss_HP>("BossHP").line.rectTransform.localScale.x, 3);
        Run("tap Boss4.Damage_Physical 200 0", "wait 5");
        Assert.True(Boss_HP.bossKilled);
        Assert.True(GM.LM.isResult);
        Assert.Equal(1, Count("ExplosionBossDead(Clone)"));
    }
}
