// The save layer, the value masking and the settings that every feature rests on.
using Xunit;

public class SharedClassesTests
{
    [Fact]
    public void GameDataSavedIsReadBackAfterARestart()
    {
        // The data is saved into this folder. Switching to a fresh folder loads defaults such as 0
        // beans, which shows the values come from disk. Going back to the first folder reloads
        // them.
        string folder = GameHost.NewPersistentFolder();
        GDM.GameData.BeanNum = 321;
        GDM.GameData.NickName = "Runner";
        GDM.GameData.UnLockedSkinId.Add(37001);
        GDM.PetSaveData.m_OwnPetLevel[75001] = 3;
        // GameData and the pet data are saved by separate calls.
        GDM.SaveGameData();
        GDM.PetSaveData.Save();

        GameHost.NewPersistentFolder();
        Assert.Equal(0, GDM.GameData.BeanNum);

        GameHost.UsePersistentFolder(folder);
        Assert.Equal(321, GDM.GameData.BeanNum);
        Assert.Equal("Runner", GDM.GameData.NickName);
        Assert.Contains(37001, GDM.GameData.UnLockedSkinId);
        Assert.Equal(3, GDM.PetSaveData.m_OwnPetLevel[75001]);
    }

    [Fact]
    public void MaskedValuesReadBackWhatWasStoredIncludingTheMaskKey()
    {
        // An int, and a negative float, each go through lock and unlock and come back unchanged.
        Assert.Equal(155096356, DataLock.Instance.getintUnLockedValue(DataLock.Instance.getintLockedValue(155096356)));
        Assert.Equal(-0.125f, DataLock.Instance.getfloatUnLockedValue(DataLock.Instance.getfloatLockedValue(-0.125f)));

        VarInt score = new VarInt(155096356);
        int changes = 0;
        // Assigning the value the VarInt already holds does not fire OnChange. Changing it to 7
        // fires it once.
        score.OnChange += v => changes++;
        Assert.Equal(155096356, score.Value);
        score.Value = 155096356;
        score.Value = 7;
        Assert.Equal(7, score.Value);
        Assert.Equal(1, changes);

        Assert.Equal(2.75f, new VarFloat(2.75f).Value);
        // 2^40 lies outside the int range, so VarLong must keep all 64 bits.
        Assert.Equal(1L << 40, new VarLong(1L << 40).Value);
    }

    [Fact]
    public void SettingsComeFromTheShippedFile()
    {
        GameHost.NewPersistentFolder();
        Assert.StartsWith("http://127.0.0.1:", GlobalConfig.server_base_url);
        Assert.Equal("ORDER_RSA_PUBLISH_KEY_PLACEHOLDER", GlobalConfig.ORDER_RSA_PUBLISH_KEY);
        Assert.False(GlobalConfig.m_bFreeVersion);
        // Platform id 2 is the plat_id that the game's requests carry, as seen in the server log
        // in SocialTests.
        Assert.Equal(2, GlobalConfig.GetPlatformId);
    }
}
