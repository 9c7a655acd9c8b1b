/*
 * Checks that DataController writes its fields to the save file and reads them back. It also
 * checks that loading with no file leaves the fields alone, and that a file holding another
 * serialized type is refused.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Engine.Reset runs before the controller is built, so each new controller starts from its
    /// defaults and only the save file links one to the next.
    /// </summary>
    static DataController NewData()
    {
        Engine.Reset();
        return new GameObject("Data").AddComponent<DataController>();
    }

    [Fact]
    public void SavedProgressLoadsIntoAFreshController()
    {
        Play.Fresh();
        var data = NewData();
        data.coins = 1234; data.highScore = 77; data.level = 4; data.volume = 0; data.playerNumber = 12;
        data.timeClick = 99; data.gameAd = 2; data.firstTime = true;
        // Setting one entry in each bought, achievement, package and code array makes the round
        // trip cover every array.
        data.playersBought[299] = true; data.enemiesBought[99] = true; data.weaponsBought[150] = true;
        data.backsBought[14] = true; data.achivements[27] = true; data.packagesBought[3] = true; data.codes[9] = true;
        data.SaveData();

        var loaded = NewData();
        loaded.LoadData();

        // timeClick is compared as 99ul because the field is an unsigned long.
        Assert.Equal((1234, 77, 4, 0f, 12, 99ul, 2, true), (loaded.coins, loaded.highScore, loaded.level, loaded.volume, loaded.playerNumber, loaded.timeClick, loaded.gameAd, loaded.firstTime));
        Assert.True(loaded.playersBought[299] && loaded.enemiesBought[99] && loaded.weaponsBought[150] && loaded.backsBought[14]);
        Assert.True(loaded.achivements[27] && loaded.packagesBought[3] && loaded.codes[9]);
    }

    [Fact]
    public void WithNoSaveLoadingChangesNothing()
    {
        Play.Fresh();
        File.Delete(Play.SaveFile);
        var data = NewData();
        data.coins = 5; data.level = 3;
        data.LoadData();
        // Coins and level keep the values set by hand, and volume keeps its 0.8 default.
        Assert.Equal((5, 3, 0.8f), (data.coins, data.level, data.volume));
    }

    [Fact]
    public void ASaveHoldingAnotherTypeIsRefused()
    {
        Play.Fresh();
        using (var stream = File.Create(Play.SaveFile))
#pragma warning disable SYSLIB0011
            new BinaryFormatter().Serialize(stream, new Dictionary<string, int> { ["coins"] = 1 });
#pragma warning restore SYSLIB0011
        // The dictionary is a valid serialized stream but not the expected type, so LoadData
        // throws instead of loading it.
        Assert.Throws<SerializationException>(() => NewData().LoadData());
    }
}
