/*
 * Checks spells in the Game scene with the player's bullets off, so every kill comes from the
 * spell. It covers area attacks on enemies, enemy hazards that hurt the player, and the spell and
 * action buttons.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class SpellTests : GameTest
{
    [Fact]
    public void LaserBombSpikeAndSpeedAttackDamageTheEnemiesInTheirArea()
    {
        Start("stat_bullet=0");
        Run("scene Game", "wait 0.1", "tap Laser.Init 2", "wait 1.2");
        Assert.True(GM.kills >= 2);
        int stage = GM.curStage;
        // A bomb clears the whole wave, so the stage moves on by one.
        Run("tap GameManager.CreateBomb", "wait 1.3");
        Assert.Equal(stage + 1, GM.curStage);

        Start("stat_bullet=0");
        // With the weapon stopped, the l key kills nothing. After StopGunSpell, the same key
        // kills.
        Run("scene Game", "wait 0.1", "tap Weapon.Stop", "key l", "wait 1");
        Assert.Equal(0, GM.kills);
        Run("tap Player.StopGunSpell", "key l", "wait 1");
        Assert.True(GM.kills > 0);

        Start("stat_bullet=0");
        Run("scene Game", "wait 0.1");
        // The wave is placed at the shot point so the spike reaches it.
        Obj("Wave").transform.position = GM.player.weapon.shotPoint.position;
        Run("tap Weapon.PlasmaSpike", "wait 2.6");
        Assert.True(GM.kills >= 1);
    }

    [Fact]
    public void ElectroFireGarpunAndTheDronHurtThePlayer()
    {
        Start("stat_bullet=0");
        Run("scene Game", "wait 0.5", "tap Electro.Activate 1", "wait 0.5");
        int hp = int.Parse(Text("HpText"));
        Assert.True(hp < 270);
        Run("tap Fire.Activate 1", "wait 0.5");
        Assert.True(int.Parse(Text("HpText")) < hp);
        Run("wait 3");
        Assert.False(Obj("Electro").activeSelf);
        hp = int.Parse(Text("HpText"));
        Run("tap Garpun.Activate 5", "wait 0.3");
        // A garpun hit costs 7 or 8 of the shown HP.
        Assert.InRange(hp - int.Parse(Text("HpText")), 7, 8);
        Run("wait 2.5");
        Assert.Equal(1, Count("GarpunMask(Clone)"));
        hp = int.Parse(Text("HpText"));
        Run("tap Dron.Init 3", "tap Dron.Shooting", "wait 2");
        Assert.True(int.Parse(Text("HpText")) < hp);

        Start("stat_bullet=0");
        Run("scene Game", "wait 0.1");
        // Moved to 50 units up, both hazards are off again within 2.6 seconds.
        Obj("Electro").transform.position = Obj("Fire").transform.position = new Vector3(0f, 50f, 0f);
        Run("tap Electro.Activate 1", "tap Fire.Activate 1", "wait 2.6");
        Assert.False(Obj("Electro").activeSelf || Obj("Fire").activeSelf);
    }

    [Fact]
    public void TheSpellButtonCountsDownItsReloadAndAttackEventsArmTheAction()
    {
        Start("stat_bullet=0");
        Run("scene Game", "wait 1.55");
        // The reload text ends in s and uses a dot, so it is trimmed and parsed with the invariant
        // culture.
        float left = float.Parse(Text("SpellBtn1/Text").TrimEnd('s'), CultureInfo.InvariantCulture);
        Assert.InRange(left, 1.2f, 1.6f);
        Run("tap Player.TeethAttack", "tap Player.AddAction PUNCH_END");
        Assert.True(GM.player.isPunch);
        // A PUNCH_END action after a teeth attack arms action 4, labelled Bite.
        Assert.Equal(4, GM.player.btn_1.actionNum);
        Assert.Equal("Bite", Text("ActionBtn/Text"));
    }
}
