/*
 * Starts the shared scene through the SceneTest base, drives it with Run commands, turns and
 * single frames, and reads back transforms, images and text to check each animation.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The trees' sway, the bitten survivor's warning signs and the card's speech bubble, as the scene
// and its prefabs hold them.
public class AnimationTests : SceneTest
{
    [Fact]
    public void TheForestsTreesSwayOutAndBackOnceItRains()
    {
        Start(1);
        var tree = map.GetGrid().Points.Select(p => map.GetGrid()[p].hexVegetation).First(v => v.activeSelf).transform;
        // Ends turns as soon as rain begins, at most 100; until then the tree stays upright at 0.
        for (int turn = 0; turn < 100 && map.GetCurrentRainLevel() == 0; turn++)
        {
            Assert.Equal(0f, tree.localEulerAngles.z);
            Run("MapGenerator.ClickOn_NextTurn");
        }
        // Both extremes start at 0 and 480 frames are stepped, so the sway must reach +1.75 and
        // -1.75 degrees, to two places.
        float highest = 0, lowest = 0;
        for (int i = 0; i < 30 * 16; i++)
        {
            Frames.Step();
            highest = Math.Max(highest, tree.localEulerAngles.z);
            lowest = Math.Min(lowest, tree.localEulerAngles.z);
        }
        Assert.Equal(1.75f, highest, 2);
        Assert.Equal(-1.75f, lowest, 2);
    }

    [Fact]
    public void ABittenSurvivorsSignsFlashOnItsCardAndOverItsGroup()
    {
        Start(1);
        Run("OnClick_CharacterCard 1");
        Run("OpenInjectZVirusPanel");
        Run("PressInfectBodyPart 0");
        foreach (var sign in new[] { manager.characterGroupListingList[1].GetComponent<CardListing>().warningSign, group.characterWarningSign })
        {
            // Two distinct values over 45 frames only show that the sign was seen both on and off;
            // the timing itself is not checked.
            var image = sign.GetComponent<Image>();
            // On for 1 s, off for 0.5 s.
            Assert.Equal(2, Enumerable.Range(0, 45).Select(_ => { Frames.Step(); return image.enabled; }).Distinct().Count());
        }
    }

    [Fact]
    public void AHungrySurvivorSaysSoInItsCardsBubbleWhenTheCardsRefresh()
    {
        Start(1);
        var bubble = manager.characterGroupListingList[1].transform.GetChild(20);
        Assert.False(bubble.gameObject.activeSelf);
        group.GetListOfCharacters()[1].HungryLevel = 40;
        Run("PressNextPortrait");
        Assert.Contains(TextOf(bubble.GetChild(0)), Enumerable.Range(0, 4).Select(i => LocalizationManager.instance.GetLocalizedValue("hungerLowSpeech" + i)));
        // Read after Run returns: the speech has already ended, leaving its text in the hidden
        // bubble.
        Assert.False(bubble.gameObject.activeSelf || manager.isRunningASpeech);
    }
}
