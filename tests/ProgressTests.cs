using System.IO;
using UnityEngine;
using Xunit;

public class ProgressTests : SceneTest
{
    [Fact]
    public void UnlockLevelSavesTheLevelAndANewOneLoadsItBack()
    {
        UnlockLevel first = Add<UnlockLevel>("Progress");
        PlayerLoop.Run();
        first.unlockedLevel = 3;
        first.Save();
        Assert.Equal("{\"unlockedLevel\":3}", File.ReadAllText(dataPath + "/LevelInfo.dat"));

        Object.Destroy(first.gameObject);
        UnlockLevel.control = null;
        UnlockLevel second = Add<UnlockLevel>("Progress");
        PlayerLoop.Run();
        Assert.Equal(3f, second.unlockedLevel);

        Add<UnlockAllLevels>().Unlock();
        Assert.Equal(15f, UnlockLevel.control.unlockedLevel);
    }
}
