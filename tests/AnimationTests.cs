using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimationTests : IDisposable
{
    public AnimationTests() { Frames.Reset(); UnityEngine.Random.InitState(1); }
    public void Dispose() => Frames.Reset();

    [Fact]
    public void TreeSwaysOutAndBackThenStopsAtRest()
    {
        var tree = new GameObject("tree").AddComponent<TreeWind>();
        tree.StartAnimation();
        float highest = 0, lowest = 0;
        for (int i = 0; i < 30 * 16; i++)
        {
            Frames.Step();
            float z = tree.transform.localEulerAngles.z;
            highest = Math.Max(highest, z);
            lowest = Math.Min(lowest, z);
        }
        Assert.Equal(1.75f, highest, 2);
        Assert.Equal(-1.75f, lowest, 2);

        tree.StopAnimation();
        Assert.True(Frames.RunUntilIdle());
        Assert.Equal(0f, tree.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void WarningSignFlashesOnAndOffUntilDisabled()
    {
        Time.timeScale = 0f; // the flash keeps going while the game is paused
        var sign = new GameObject("sign");
        var image = sign.GetComponent<Image>();
        sign.AddComponent<WarningSign>();
        Assert.True(image.enabled);
        Frames.Run(0.9f);
        Assert.True(image.enabled);
        Frames.Run(0.2f);
        Assert.False(image.enabled);
        Frames.Run(0.5f);
        Assert.True(image.enabled);

        sign.SetActive(false);
        Assert.False(Frames.Busy);
    }
}
