/*
 * Drives the upgrade and craft screens in the Game scene: buying stat levels with scrap, and
 * merging equal helmets or weapons by dragging one cell onto another. Item lists are sorted by
 * name, and merges update the saved arrays and equipment prefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CraftTests : GameTest
{
    [Fact]
    public void UpgradeSpendsScrapRaisesTheStatAndDropsABox()
    {
        Start("scrap=100");
        Run("scene Game", "wait 0.1", "tap Upgrade.SetActive true", "wait 0.1");
        Assert.Equal("0", Text("Row2/Level"));
        // At level 0 this row costs 20, so 100 scrap drops to 80, and the stat, level text and box
        // count each rise by one.
        Assert.Equal("upgrade for 20 keys", Get<Text>("Row2/Text").text);
        Run("tap Row2.Buy");
        Assert.Equal(80, Pref("scrap"));
        Assert.Equal(1, Pref("stat_punch"));
        Assert.Equal("1", Text("Row2/Level"));
        Assert.Equal(1, Pref("box"));
        Assert.True(Obj("LevelBox").activeSelf);
    }

    [Fact]
    public void MaxLevelLocksTheRowAndTooLittleScrapBuysNothing()
    {
        // At 9, one buy reaches the maximum of 10 and disables the row. 10 scrap is below the 20
        // the next row needs, so that buy only plays a click.
        Start("stat_jaw=9", "scrap=10");
        Run("scene Game", "wait 0.1", "tap Upgrade.SetActive true", "wait 0.1", "tap Row1.Buy");
        Assert.Equal("10", Text("Row1/Level"));
        Assert.False(Get<Button>("Row1").interactable);
        Run("tap Row2.Buy");
        Assert.Equal(10, Pref("scrap"));
        Assert.Equal(0, Pref("stat_punch"));
        Assert.Equal("Click2", GM.SM.channel_2.clip.name);
    }

    [Fact]
    public void CraftSortsAndNumbersItemsMergesTwoEqualOnesAndEquipsTheNewOne()
    {
        Start();
        Run("scene Game", "wait 0.1");
        // Renaming item 1 before the screen opens shows that equal names are numbered after
        // sorting: Plates, Plates(1), Plates(2).
        GM.dataMaster.armorList[1].itemName = "Plates";
        Run("tap SettingGame.SetActive true", "wait 0.1");
        Assert.Equal(new[] { "Crown", "Helmet", "Helmet(1)", "Horns" }, GM.dataMaster.helmetList.Select(i => i.itemName));
        Assert.Equal(new[] { "Plates", "Plates(1)", "Plates(2)", "Shell" }, GM.dataMaster.armorList.Select(i => i.itemName));
        Assert.True(Obj("HelmetField").activeSelf && !Obj("ArmorField").activeSelf);
        Assert.Equal(2, Count("Cell(Clone)"));
        Run("drag HelmetField/Cell(Clone) HelmetField/Cell(Clone)#1");
        // Dragging the first helmet onto the second leaves item 2 in slot 1, saves it as
        // helmetArr1 and names it Horns in the dialog.
        Assert.Equal(new[] { 0, 2 }, GM.helmetArr.Take(2));
        Assert.Equal(2, Pref("helmetArr1"));
        Assert.Equal(new[] { "NEW", "Horns" }, new[] { Text("CraftDialog/New"), Text("CraftDialog/Name") });
        Run("tap HelmetField/Cell(Clone).OnMouseDown", "wait 0.05");
        Assert.Equal(2, Pref("helmet_id"));
        var dino = Get<DinoCraft>("SettingGame/Dino");
        Assert.Equal("DINO_helmet_2", dino.helmet.sprite.name);
        Assert.Equal("Jump", dino.state);
        Run("tap SettingGame.Quit");
        Assert.False(Obj("SettingGame").activeSelf);
    }

    [Fact]
    public void TheDialogShowsForEachMergeAndTheHighestItemsDoNotMerge()
    {
        Start("helmetArr2=1", "helmetArr3=1", "weaponArr0=4", "weaponArr1=4", "weapon_id=4");
        Run("scene Game", "wait 0.1", "tap SettingGame.SetActive true", "wait 0.1", "drag HelmetField/Cell(Clone) HelmetField/Cell(Clone)#1", "tap CraftDialog.Close");
        Run("drag HelmetField/Cell(Clone)#1 HelmetField/Cell(Clone)#2");
        Assert.True(Obj("CraftDialog").activeSelf);
        // Each merge reopens the dialog. Weapons with id 4 are the highest and stay as they are,
        // with no dialog.
        Assert.Equal(new[] { 0, 2, 0, 2 }, GM.helmetArr.Take(4));
        Run("tap CraftDialog.Close", "tap SettingGame.Open_Weapon", "drag WeaponField/Cell(Clone) WeaponField/Cell(Clone)#1");
        Assert.False(Obj("CraftDialog").activeSelf);
        Assert.Equal(new[] { 4, 4 }, GM.weaponArr.Take(2));
    }
}
