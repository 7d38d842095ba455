/*
 * Rebuilds every widget of the character stats panel from the character at
 * currentSelectedCharacterIndex in the map generator's selected character group. The single method
 * reads that character's CharacterStats and writes into the panel's children, found purely by
 * fixed child indices. It covers name, attributes, health, hunger, equipment, infections and
 * limbs, perks, morale, experience, lifetime statistics and the level-up controls. Fields shared
 * with the rest of GameManager, such as perksCreated, selectedPerkToAdd and
 * characterCurrentWithHealthEffect, carry state between calls, so reordering the panel's children
 * in the scene changes what each line writes to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using Gamelogic;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Call this after the selection or any shown character value changes; it overwrites every
    /// section in one pass rather than updating only what changed. Several branches below leave a
    /// widget untouched when no case matches, so those widgets keep whatever an earlier call wrote.
    /// </summary>
    public void RefreshCharacterStats()
    {
        // An index at or past the end of the group's list means there is nothing to show, so the
        // panel is hidden and no child is touched; for a group of 3, index 3 exits here.
        if(currentSelectedCharacterIndex >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count)
        {
            characterStatsPanel.SetActive(false);
            return;
        }
        // A null entry is only logged here; the code below still goes on to read from that entry.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex] == null){
            Debug.Log("é nulo!");
        }
        // Stats are recomputed only while the panel is visible, and before any value is read, so
        // the getters below see fresh totals.
        if (characterStatsPanel.activeSelf)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].RefreshStats();
        }
        // The two flashing effects, on the health bar (child 4) and hunger bar (child 5), belong
        // to one character only; switching to any other index stops both.
        if(currentSelectedCharacterIndex != characterCurrentWithHealthEffect)
        {
            characterStatsPanel.transform.GetChild(4).transform.GetChild(4).GetComponent<FlashingScript>().StopAnimation();
            characterStatsPanel.transform.GetChild(5).transform.GetChild(4).GetComponent<FlashingScript>().StopAnimation();
        }
        //Change character name label
        CharacterStats characterStats = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex];
        // The name goes into an InputField rather than a Text, so the same widget both shows the
        // name and lets it be edited.
        characterStatsPanel.transform.GetChild(3).GetComponent<InputField>().text = characterStats.CharacterName;

        //STATUS
        characterStatsPanel.transform.GetChild(8).GetComponent<Text>().text = "" + characterStats.GetStrengh();
        // Each attribute shows its total from the getter, and its colour marks whether any bonus
        // is included: gold (255,210,0) when the bonus is positive, white otherwise. A zero or
        // negative bonus both give white.
        if (characterStats.BonusStrength > 0)
        {
            characterStatsPanel.transform.GetChild(8).GetComponent<Text>().color = new Color(255 / 255f, 210 / 255f, 0 / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(8).GetComponent<Text>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        }
        // Speed uses the same gold-or-white rule with BonusSpeed.
        characterStatsPanel.transform.GetChild(10).GetComponent<Text>().text = "" + characterStats.GetSpeed();
        if (characterStats.BonusSpeed > 0)
        {
            characterStatsPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(255 / 255f, 210 / 255f, 0 / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        }
        // Focus uses the same gold-or-white rule with BonusFocus.
        characterStatsPanel.transform.GetChild(12).GetComponent<Text>().text = "" + characterStats.GetFocus();
        if (characterStats.BonusFocus > 0)
        {
            characterStatsPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(255 / 255f, 210 / 255f, 0 / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        }
        // Endurance uses the same gold-or-white rule with BonusEndurance.
        characterStatsPanel.transform.GetChild(14).GetComponent<Text>().text = "" + characterStats.GetEndurance();
        if (characterStats.BonusEndurance > 0)
        {
            characterStatsPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(255 / 255f, 210 / 255f, 0 / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        }
        // Intelligence uses the same gold-or-white rule with BonusIntelligence.
        characterStatsPanel.transform.GetChild(16).GetComponent<Text>().text = "" + characterStats.GetIntelligence();
        if (characterStats.BonusIntelligence > 0)
        {
            characterStatsPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(255 / 255f, 210 / 255f, 0 / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        }
        // Damage is shown as a range joined by a dash, for example min 3 and max 7 give "3-7".
        characterStatsPanel.transform.GetChild(22).GetComponent<Text>().text = "" + characterStats.GetMinDamage() + "-" + characterStats.GetMaxDamage();

        //Health
        int currentHealth = characterStats.currentHealth;
        int maxHealth = characterStats.GetMaxHealth();
        // The cast to float keeps the division from truncating: 3 of 10 health gives a fill of
        // 0.3, while integer division would give 0.
        float progress = ((float)currentHealth) / maxHealth;
        characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = currentHealth + "/" + maxHealth;
        characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().fillAmount = progress;

        // Health from 1 to 4 tints the bar dark red; zero, negative and anything above 4 get the
        // green tint.
        if (currentHealth <= 4 && currentHealth > 0)
            characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().color = new Color(73f / 255f, 0, 0);
        else
            characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().color = new Color(12f / 255f, 73f / 255f, 0 / 255f);

        // The label set above is rewritten here: any positive health shows "current/max", and zero
        // or less shows "Dead".
        if (characterStats.currentHealth > 0)
        {
            if (currentHealth <= 4 && currentHealth > 0)
            {
                characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = currentHealth + "/" + maxHealth;
            }
            else
            {
                if (currentHealth <= 0)
                {
                    characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "Dead";
                }
                else
                {
                    characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = currentHealth + "/" + maxHealth;
                }
            }
        }
        else
        {
            characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "Dead";
        }

        //Hungry
        string strNormal = "";
        string strHungry = "";
        string strHungryVeryHungry = "";
        string strHungryStarving = "";
        if (language == Language.Chinese)
        {
            strNormal = "Normal";
            strHungry = "Hungry";
            strHungryVeryHungry = "非常饥饿";
            strHungryStarving = "starving";
        }

        if (language == Language.Spanish)
        {
            strNormal = "normal";
            strHungry = "hambriento";
            strHungryVeryHungry = "muy hambriento";
            strHungryStarving = "muriendo de hambre";
        }

        if (language == Language.Portuguese)
        {
            strNormal = "normal";
            strHungry = "com fome";
            strHungryVeryHungry = "com muita fome";
            strHungryStarving = "morrendo á fome";
        }

        // HungryLevel is read on a 0 to 400 scale, so the fill is level / 400; for example 150
        // gives 0.375 and lands in the Hungry band.
        float progressMax = characterStats.HungryLevel / (4 * 100f);
        //Normal
        if (characterStats.HungryLevel <= 400 && characterStats.HungryLevel > 200)
        {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = strNormal;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = progressMax;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(11f / 255f, 73f / 255f, 0);
        }
        //Hungry
        if (characterStats.HungryLevel <= 200 && characterStats.HungryLevel > 100)
        {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = strHungry;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = progressMax;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(174f / 255f, 135f / 255f, 0);
        }
        //Very hungry

        if (characterStats.HungryLevel <= 100 && characterStats.HungryLevel > 40)
        {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = strHungryVeryHungry;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = progressMax;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(174f / 255f, 135f / 255f, 0);
        }
        //Starving
        if (characterStats.HungryLevel <= 40 && characterStats.HungryLevel >= 0)
        {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = strHungryStarving;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = progressMax;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(173f / 255f, 30f / 255f, 14f / 255f);
        }

        // The auto-feed toggle's caption is fixed text and is not localized.
        if (characterStats.hasAutoFeed)
        {
            characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "ON";
        }
        else
        {
            characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "OFF";
        }
        

        //item image according to the item type
        //weapon
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(18).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem);
        //shirt
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(19).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem);
        //utility slot 1
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(20).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1);
        //utility slot 2
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(33).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2);
        //Helmet
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(54).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem);
        //Sidearm
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(56).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem);


        // This corner label shows the power attack of the whole group, not of the selected
        // character, so it reads the same for every member.
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = ""+ mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetPowerAttack();

        //infections
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead)
        {
            // Each infected body part turns its silhouette image pure red; uninfected parts are
            // light grey (204). Children 27 to 32 are head, torso, left arm, right arm, left leg,
            // right leg in that order.
            characterStatsPanel.transform.GetChild(27).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(27).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso)
        {
            characterStatsPanel.transform.GetChild(28).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(28).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftArm)
        {
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightArm)
        {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftLeg)
        {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightLeg)
        {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(255f / 255f, 00f / 255f, 00f / 255f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(204f / 255f, 204f / 255f, 204f / 255f);
        }

        // The missing-limb checks run after the infection colouring on purpose, so a lost limb
        // overrides any infection tint on the same image. Missing shows as nearly transparent
        // (alpha 0.1), or opaque dark grey (102) when the character has a prosthetic of that kind.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLeftArm)
        {
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            //Prothesis
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasArmProsthetic())
                characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(102f / 255f, 102f / 255f, 102f / 255f, 255f / 255f);
        }
        // The right arm follows the same missing-or-prosthetic rule on child 30.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasRightArm)
        {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            //Prothesis
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasArmProsthetic())
                characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(102f / 255f, 102f / 255f, 102f / 255f, 255f / 255f);
        }
        // Legs use HasLegProsthetic, which also takes no side, on children 31 and 32.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLeftLeg)
        {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            //Prothesis
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLegProsthetic())
                characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(102f / 255f, 102f / 255f, 102f / 255f, 255f / 255f);
        }
        // The right leg follows the same missing-or-prosthetic rule on child 32.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasRightLeg)
        {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            //Prothesis
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLegProsthetic())
                characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(102f / 255f, 102f / 255f, 102f / 255f, 255f / 255f);
        }


        // Child 24 is an alert marker. It shows for a living infected character, or for any
        // character with a non-zero ImportantEvent, even a dead one.
        if (characterStats.IsCharacterInfected() && characterStats.currentHealth > 0)
        {
            characterStatsPanel.transform.GetChild(24).gameObject.SetActive(true);
        }
        else
        {
            if(characterStats.ImportantEvent!=0)
            {
                characterStatsPanel.transform.GetChild(24).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(24).gameObject.SetActive(false);
            }
        }

        // Perk icons are pooled: every existing icon is hidden first, then the loop below
        // re-enables one per owned perk, so a character with fewer perks than the last one shown
        // leaves the extra icons hidden.
        for (int i = 0; i < ContentPerks.transform.childCount; i++)
        {
            ContentPerks.transform.GetChild(i).gameObject.SetActive(false);
        }

            //Perks
            for (int i = 0; i < characterStats.GetPerkList().Count; i++)
        {
            if(i >= perksCreated)
            {
                // A new icon is parented after creation, so it is appended as the last child and
                // its child index matches i for the reuse branch on later calls.
                GameObject test = Instantiate(PerkPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                test.transform.SetParent(ContentPerks.transform);
                // The scale is reset to 1 after parenting, so the icon is not left resized by the
                // parent's scale.
                test.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                // buttonType records the slot position, not the perk id, so handlers on the icon
                // must look the perk up through the list by that position.
                test.GetComponent<PerkScript>().buttonType = i;
                // perkSprites is indexed by perk id, so every id in the list must be a valid index
                // into that array.
                test.transform.GetChild(1).GetComponent<Image>().sprite = perkSprites[characterStats.GetPerkList()[i]];
                test.transform.GetChild(1).gameObject.SetActive(true);
                perksCreated++;
            }
            else
            {
                ContentPerks.transform.GetChild(i).gameObject.SetActive(true);
                ContentPerks.transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = perkSprites[characterStats.GetPerkList()[i]];
                ContentPerks.transform.GetChild(i).GetChild(1).gameObject.SetActive(true);
            }
            

        }

        int mor = characterStats.morale;
        // Morale is mapped from -100..100 onto 0..1, so (mor + 100) / 200; for example -20 gives
        // 0.4.
        float progressMorale = (mor + 100f) / (2 * 100f);
        characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().fillAmount = progressMorale;
        // The marker's x runs from -50 at morale -100 to +50 at morale 100; with fill 0.4 it sits
        // at 0.4*100-50 = -10.
        characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2((progressMorale*100f-50f), 0.4000015f);
        characterStatsPanel.transform.GetChild(41).GetChild(2).GetComponent<Text>().text = "" + mor;

        // Five morale bands (at most -60, up to -20, up to 20, below 60, 60 and above) colour the
        // fill and marker from red through orange, yellow and lime to green, and every integer
        // falls in exactly one. Only the lowest and highest bands use their own sprite (0 and 2);
        // the middle three share sprite 1.
        if (mor <= -60)
        {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(255 / 255f, 00 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(255 / 255f, 00 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[0];
        }
        if (mor > -60 && mor <= -20)
        {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(255 / 255f, 0.5f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(255 / 255f, 0.5f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (mor > -20 && mor <= 20)
        {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(255 / 255f, 206 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(255 / 255f, 206 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (mor > 20 && mor < 60)
        {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(206 / 255f, 255 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(206 / 255f, 255 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (mor >= 60)
        {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(0 / 255f, 255 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(0 / 255f, 255 / 255f, 00 / 255f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[2];
        }


        int exp = characterStats.xp;
        // The experience needed for the next level grows by 10 per level on top of GetXPFactor();
        // a factor of 50 at level 3 gives 80, and 40 xp then fills half the bar.
        int expMax = characterStats.GetXPFactor()+characterStats.currentLevel*10;
        float progressExp = ((float)exp) / expMax;
        characterStatsPanel.transform.GetChild(42).GetChild(0).GetComponent<Image>().fillAmount = progressExp;
        characterStatsPanel.transform.GetChild(42).GetChild(2).GetComponent<Text>().text = ""+exp+" / "+expMax;
        // As with hunger, only these three languages write the level caption; other language
        // values leave the caption's previous text in place.
        if (language == Language.Chinese)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Level " + characterStats.currentLevel;
        }
        if (language == Language.Spanish)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Nivel " + characterStats.currentLevel;
        }
        if (language == Language.Portuguese)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Nível " + characterStats.currentLevel;
        }

        //Statistics

        if (characterStatsPanel.transform.GetChild(58).gameObject.activeSelf)
        {
            characterStatsPanel.transform.GetChild(57).GetComponent<RectTransform>().SetLocalRotationZ(0f);
        }
        else
        {
            characterStatsPanel.transform.GetChild(57).GetComponent<RectTransform>().SetLocalRotationZ(180f);
        }

    // Each statistics row holds its value in its first child, with rows 1 to 8 in the fixed order
    // kills, survivors killed, damage to brutes, damage taken, pills, meds, cans and farmed food.
    // The values are written even while the list is collapsed.
    characterStatsPanel.transform.GetChild(58).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetTotalZombieKills();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetTotalSurvivorsKilled();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetTotalDMGToBrute();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetTotalDMGTaken() ;
        characterStatsPanel.transform.GetChild(58).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetPillsUsed();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(6).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetMedsUsed();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(7).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetCansEaten();
        characterStatsPanel.transform.GetChild(58).transform.GetChild(8).transform.GetChild(0).GetComponent<Text>().text = "" + characterStats.GetFarmedEaten();

        // The level-up controls appear only while unspent points remain; child 43 shows the count,
        // and children 44 to 48 are the per-attribute raise buttons.
        if (characterStats.unspendedLevelPoint > 0)
        {
            characterStatsPanel.transform.GetChild(43).gameObject.SetActive(true);
            characterStatsPanel.transform.GetChild(43).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = characterStats.unspendedLevelPoint + "";
            // A raise button shows only while the base value, without bonuses, is below 10, so 10
            // acts as the cap on spent points.
            if (characterStats.GetBaseStrength() < 10){
                characterStatsPanel.transform.GetChild(44).gameObject.SetActive(true);
            }
            else{
                characterStatsPanel.transform.GetChild(44).gameObject.SetActive(false);
            }
            // Speed uses the same below-10 rule on child 45.
            if (characterStats.GetBaseSpeed() < 10){
                characterStatsPanel.transform.GetChild(45).gameObject.SetActive(true);
            }
            else{
                characterStatsPanel.transform.GetChild(45).gameObject.SetActive(false);
            }
            // Focus uses the same below-10 rule on child 46.
            if (characterStats.GetBaseFocus() < 10){
                characterStatsPanel.transform.GetChild(46).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(46).gameObject.SetActive(false);
            }
            // Endurance uses the same below-10 rule on child 47.
            if (characterStats.GetBaseEndurance() < 10){
                characterStatsPanel.transform.GetChild(47).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(47).gameObject.SetActive(false);
            }
            // Intelligence uses the same below-10 rule on child 48.
            if (characterStats.GetBaseIntelligence() < 10){
                characterStatsPanel.transform.GetChild(48).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(48).gameObject.SetActive(false);
            }
            // Child 49 is the perk picker. It opens only while the character owns fewer than 50
            // perks. Its child 3 is hidden, and selectedPerkToAdd is reset to -1 so no choice
            // carries over from a previous character or call.
            if(characterStats.GetPerkList().Count < 50)
            {
                characterStatsPanel.transform.GetChild(49).gameObject.SetActive(true);
                characterStatsPanel.transform.GetChild(49).transform.GetChild(3).gameObject.SetActive(false);

                selectedPerkToAdd = -1;
                // Picker buttons under child 2 are indexed by perk id. Each one is first cleared
                // (child 1 hidden, icon white), then darkened to grey (51) when its prerequisite
                // fails, and finally hidden when the perk is already owned.
                for(int i = 0; i < characterStatsPanel.transform.GetChild(49).transform.GetChild(2).childCount; i++)
                {
                    characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(false);
                    characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);

                    // Perks 1, 2, 5 and 6 each require the perk one id below (0, 1, 4 and 5);
                    // without it the icon is greyed.
                    if (i == 1 && !characterStats.GetPerkList().Contains(0))
                    {
                        //secondary perk
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }
                    if (i == 2 && !characterStats.GetPerkList().Contains(1))
                    {
                        //secondary perk
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }
                    if (i == 5 && !characterStats.GetPerkList().Contains(4))
                    {
                        //secondary perk
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }
                    if (i == 6 && !characterStats.GetPerkList().Contains(5))
                    {
                        //secondary perk
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }

                    // Perks 10, 12 and 16 are greyed below levels 5, 8 and 10 respectively.
                    if (i == 10 && characterStats.currentLevel < 5)
                    {
                        //perk 11
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }

                    if (i == 12 && characterStats.currentLevel < 8)
                    {
                        //perk 13
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }
                    if (i == 16 && characterStats.currentLevel < 10)
                    {
                        //perk 17
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                    }
                    if (i == 17)
                    {
                        // Perk 17 needs both level 12 and intelligence 5 (total, bonuses
                        // included), so failing either greys it.
                        if (characterStats.currentLevel < 12 || characterStats.GetIntelligence() < 5)
                        {
                            characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                        }
                    }
                    if (i == 18)
                    {
                        // Perk 18 stacks three conditions: level 20, owning perk 17 and
                        // intelligence 8. For example, level 25 with intelligence 9 but without
                        // perk 17 still shows grey.
                        if (characterStats.currentLevel < 20 || !characterStats.GetPerkList().Contains(17) || characterStats.GetIntelligence() < 8)
                        {
                            characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color = new Color(51 / 255f, 51 / 255f, 51 / 255f);
                        }
                    }

                    // Owned perks are hidden instead of greyed, so only perks that can still be
                    // picked, or are not yet unlocked, remain visible.
                    if (!characterStats.GetPerkList().Contains(i))
                    {
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        characterStatsPanel.transform.GetChild(49).transform.GetChild(2).transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                // This runs after the loop and hides the picker entirely, even though its buttons
                // were just set up, when the character already has every perk offered on level-up.
                if (characterStats.ContainsAllAvailablePerksFromLevelUp())
                {
                    characterStatsPanel.transform.GetChild(49).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With no unspent points, the counter, all five raise buttons and the perk picker are
            // hidden together, so none stay visible from a previously selected character.
            characterStatsPanel.transform.GetChild(43).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(44).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(45).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(46).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(47).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(48).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(49).gameObject.SetActive(false);
        }
    }
}
