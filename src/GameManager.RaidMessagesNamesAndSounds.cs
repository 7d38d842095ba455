/*
 * Holds assorted GameManager settings and UI state, plus helpers that post localized event
 * messages, turn numeric IDs into localized names, and play sounds. Message methods build a
 * colour-tagged rich-text string for the current language and pass it to the
 * SetTextConsoleScrollCorrect coroutine. Music helpers fade the current track out, play a one-off
 * clip, wait in real time, and fade the track back in. Random sound pickers draw an index with
 * UnityEngine.Random.Range, whose integer upper bound is exclusive, and map each index to one
 * AudioSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public partial class GameManager : MonoBehaviour 
{
    List<string> survivorGroupNames   = new List<string>();
    List<string> encampmentNames      = new List<string>();

    int autoFeedTrigger = 1;
    int characterMaxLimit = 20;
    int maxCharacterID = 40;
    List<int> PossiblePlayerCharactersListOfIDs = new List<int>();
    List<int> PossibleNPCnameAndFlagIDs         = new List<int>();
    public List<int> encampmentSelectedItems = new List<int>();
    /// <summary>
    /// Starts at -1, which matches none of the building IDs tested by the drop handler (1 for the
    /// watch tower, 8 for the wood houses).
    /// </summary>
    public int currentEncampmentBuildingOpen = -1;
    public int numberOfEquipmentWithMouseOver = -1;
    List<int> questList = new List<int>();
    int npcSurvivorEncampments = 6;
    bool npcRespawn = true;
    int itemQuantity = 1;

    List<AudioSource> trackList = new List<AudioSource>();

    /// <summary>
    /// These array lengths fix how many lines each speech category can hold. Code that fills or
    /// indexes them must stay within these sizes or it throws IndexOutOfRangeException.
    /// </summary>
    string[] philosopherSpeeches = new string[8];
    string[] priestSpeeches      = new string[5];
    string[] lowHpTalk           = new string[5];

    string[] afterBuildingAWall   = new string[1];
    string[] afterBuildingSpiked  = new string[1];
    string[] afterBuildingHouse   = new string[1];

    string[] restInPeace      = new string[3];
    string[] killBossSpeech   = new string[1];
    string[] foundGunSpeech   = new string[2];
    string[] hungerLowSpeech  = new string[4];
    
    string[] foundWeapon      = new string[4];
    string[] explosionBoom    = new string[4];
    string[] politicianTalk   = new string[4];
    string[] randomChat       = new string[5];
    
    bool canPassTurnByAutoTurn  = true;
	int currentEncampmentExtensionBuildingOpen  = -1;
    List<int> indexOfItemsSelectedToThrowAway = new List<int>();
    /// <summary>
    /// These auxiliary lists are public, so other components can read and modify them directly.
    /// </summary>
    public List<CharacterStats> aux_currentListOfSelectedChars = new List<CharacterStats>();
    public List<CharacterStats> aux_destinyListOfChars         = new List<CharacterStats>();
    List<Item> aux_itemOnListOfSelectedChars = new List<Item>();
    List<Item> aux_itemsOnDestinyListOfChars = new List<Item>();
    int selectedLocationDropZone = -1;
    public int characterCurrentWithHealthEffect = -1;
    int selectedPerkToAdd                      = -1;
	
	int currentRuleOpen = -1;
	int mainQuestSelected = -1;
	bool hasFastAnimation   = true;
	bool hasAutoStore       = true;
	bool hasAutoUnequip     = true;
	bool hasShowTooltips    = true;
    float currentScaleFactor = 1;
    float soundFxVolume      = 1;
    float ambientFxVolume    = 1;
    float musicFxVolume      = 1;
    int maxNotifications      = 20;
	
	int chooseDiplomacy = -1;
    int currentStance   = -1;

    int messageToPlayerEvent = -1;


    bool isConsoleMessageWhiteText = true;

    /// <summary>
    /// Every message method follows the same pattern. Each language is tested with its own if. If
    /// the current language matches none of the three, messageToPlayer stays empty and that empty
    /// text is still passed to the console coroutine.
    /// </summary>
    public void SetMessageYourEncampmentPillage()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            // Losses are coloured #ff0002 and gains #ffdb00, using rich-text color tags that the
            // console text renders.
            messageToPlayer = "<color=#ff0002>你的营地遭到了洗劫。</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ff0002>Su campamento ha sido saqueado.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ff0002>Seu acampamento foi saqueado.</color>";
        }

        // The console update runs as a coroutine on this MonoBehaviour. It stops if the
        // GameManager's GameObject is deactivated or destroyed before it finishes.
        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    public void SetMessageRobbedNPC()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#ffdb00>你成功抢到了资源。</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ffdb00>Robaste con éxito los recursos.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ffdb00>Você roubou recursos com êxito.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    public void SetMessageNoAlternativeWeapon()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#ff0002>Survivor has no alternative weapon equipped.</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ff0002>Survivor no tiene arma alternativa equipada.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ff0002>O sobrevivente não tem arma alternativa equipada.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    public void SetMessageRobbedSuppliesNPC()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#ffdb00>你成功抢到了物资。</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ffdb00>Robaste con éxito los suministros.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ffdb00>Você roubou os suprimentos com êxito.</color>";
        }


        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    public void SetMessageRobbedSurvivorNPC()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#ffdb00>你成功收获了一名新幸存者同胞</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ffdb00>Has adquirido con éxito un nuevo sobreviviente</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ffdb00>Você adquiriu com sucesso um novo sobrevivente</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    public void SetMessageGrabbedSupplies()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#ffdb00>你拿走了物资。</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#ffdb00>Agarraste los suministros.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#ffdb00>Você pegou os suprimentos.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }
	/// <summary>
	/// Unlike the raid messages, the recovery messages colour only the item name, leaving the rest
	/// of the sentence in the console's default colour.
	/// </summary>
	public void SetMessageRecoveryMilitaryCodes()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "你得到了<color=#ffdb00>军方无线电代码</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "Aseguraste los <color=#ffdb00>Códigos de Radio Militar</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "Você assegurou os <color=#ffdb00>Códigos de Rádio Militar</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }
	
	public void SetMessageRecoveryZResearchInformation()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "你得到了<color=#ffdb00>Z研究情报</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "Recuperaste la <color=#ffdb00>Información de Investigación Z</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "Você recuperou as <color=#ffdb00>Informações de Pesquisa Z</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }
	
	public void SetMessageRecoveryRadioTransmitter()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "你得到了<color=#ffdb00>高级无线电传输器</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "Recuperaste el <color=#ffdb00>Transmisor de Radio Avanzado</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "Você recuperou o <color=#ffdb00>Transmissor de Rádio Avançado</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }
	
	public void SetMessageRecoverySatDish()
    {
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "你得到了<color=#ffdb00>高级卫星天线</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "Has obtenido la <color=#ffdb00>Antena Parabólica Avanzada</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "Você obteve a <color=#ffdb00>Antena Parabólica Avançada</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }


    

    /// <summary>
    /// The sound plays immediately. The text appears once the console coroutine runs.
    /// </summary>
    public void SetMessageCharMustBeAmputeeToEquip()
    {
        fullInventorySound.Play();
        //显示文字所在位置：主游戏窗口上的文字列表
        string messageToPlayer = "";

        if (language == Language.Chinese)
        {
            messageToPlayer = "<color=#FF0000FF>只有接受过截肢手术的幸存者能装备义肢。</color>";
        }
        if (language == Language.Spanish)
        {
            messageToPlayer = "<color=#FF0000FF>Solo el amputado puede equipar una prótesis.</color>";
        }
        if (language == Language.Portuguese)
        {
            messageToPlayer = "<color=#FF0000FF>Somente um amputado pode equipar uma prótese.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(messageToPlayer));
    }

    /// <summary>
    /// Maps profession IDs 50 to 66 onto localization keys professionNameList0 to
    /// professionNameList16 by offset. For example, 53 gives professionNameList3. Any ID outside
    /// 50–66 returns an empty string, so callers get blank text rather than an error.
    /// </summary>
    public string GetProfession(int professionID)
    {
        string professionName = "";

        switch (professionID)
        {
            case 50:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList0");
                break;
            case 51:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList1");
                break;
            case 52:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList2");
                break;
            case 53:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList3");
                break;
            case 54:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList4");
                break;
            case 55:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList5");
                break;
            case 56:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList6");
                break;
            case 57:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList7");
                break;
            case 58:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList8");
                break;
            case 59:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList9");
                break;
            case 60:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList10");
                break;
            case 61:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList11");
                break;
            case 62:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList12");
                break;
            case 63:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList13");
                break;
            case 64:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList14");
                break;
            case 65:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList15");
                break;
            case 66:
                professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList16");
                break;
            default:
                break;
        }

        return professionName;
    }

    /// <summary>
    /// Stat indices 0 to 4 map to the keys str, spd, foc, end and int in that order. Any other
    /// index returns an empty string.
    /// </summary>
    public string GetStatName(int stat)
    {
        string statName = "";

        switch (stat)
        {
            case 0:
                statName = LocalizationManager.instance.GetLocalizedValue("str");
                break;
            case 1:
                statName = LocalizationManager.instance.GetLocalizedValue("spd");
                break;
            case 2:
                statName = LocalizationManager.instance.GetLocalizedValue("foc");
                break;
            case 3:
                statName = LocalizationManager.instance.GetLocalizedValue("end");
                break;
            case 4:
                statName = LocalizationManager.instance.GetLocalizedValue("int");
                break;
            default:
                break;
        }
        return statName;
    }

    public void GetScrapSound()
    {
        // Range(0, 4) on ints yields 0 to 3, so each of the four scrap sounds has a one-in-four
        // chance. Exactly one plays per call.
        int randomScrapItemSound = UnityEngine.Random.Range(0, 4);

        if (randomScrapItemSound == 0)
        {
            ScrapItemSound1.Play();
        }
        if (randomScrapItemSound == 1)
        {
            ScrapItemSound2.Play();
        }
        if (randomScrapItemSound == 2)
        {
            ScrapItemSound3.Play();
        }
        if (randomScrapItemSound == 3)
        {
            ScrapItemSound4.Play();
        }
    }

    public void GetRandomFemaleDeathSound()
    {
        // Range(0, 8) yields 0 to 7, one index per clip, so the default case is never reached.
        // Adding a clip requires raising this bound as well as adding a case.
        int randomAudioIndex = UnityEngine.Random.Range(0, 8);

        switch (randomAudioIndex)
        {
            case 0:
                femaleDeath1Sound.Play();
                break;
            case 1:
                femaleDeath2Sound.Play();
                break;
            case 2:
                femaleDeath3Sound.Play();
                break;
            case 3:
                femaleDeath4Sound.Play();
                break;
            case 4:
                femaleDeath5Sound.Play();
                break;
            case 5:
                femaleDeath6Sound.Play();
                break;
            case 6:
                femaleDeath7Sound.Play();
                break;
            case 7:
                femaleDeath8Sound.Play();
                break;
            default:
                break;
        }
    }

    public void GetRandomMaleDeathSound()
    {
        // Range(0, 13) yields 0 to 12, giving each of the thirteen male clips an equal 1/13
        // chance.
        int randomAudioIndex = UnityEngine.Random.Range(0, 13);

        switch (randomAudioIndex)
        {
            case 0:
                maleDeath1Sound.Play();
                break;
            case 1:
                maleDeath2Sound.Play();
                break;
            case 2:
                maleDeath3Sound.Play();
                break;
            case 3:
                maleDeath4Sound.Play();
                break;
            case 4:
                maleDeath5Sound.Play();
                break;
            case 5:
                maleDeath6Sound.Play();
                break;
            case 6:
                maleDeath7Sound.Play();
                break;
            case 7:
                maleDeath8Sound.Play();
                break;
            case 8:
                maleDeath9Sound.Play();
                break;
            case 9:
                maleDeath10Sound.Play();
                break;
            case 10:
                maleDeath11Sound.Play();
                break;
            case 11:
                maleDeath12Sound.Play();
                break;
            case 12:
                maleDeath13Sound.Play();
                break;
            default:
                break;
        }
    }

    public void GetSoundWhenBittenByZombie()
    {
        // The coroutine is started by its string name. It can be stopped with StopCoroutine using
        // the same name, but renaming the method breaks the call without a compile error.
        StartCoroutine("BittenSoundFunctionSound");
    }

    IEnumerator BittenSoundFunctionSound()
    {
        // The music fades out over 0.1 seconds while the danger sound plays.
        // WaitForSecondsRealtime ignores Time.timeScale, so the music fades back in over 2 seconds
        // after 4 real seconds, even if the game is paused or slowed.
        StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
        characterInDangerSound.Play();

        yield return new WaitForSecondsRealtime(4);
        StartCoroutine(FadeInSound(currentMusicPlaying, 2));
    }

    public void PlaySurvivorLeavingSadSong()
    {
        StartCoroutine("SurvivorLeavingSadSong");
    }

    IEnumerator SurvivorLeavingSadSong()
    {
        // The one-second real-time delay postpones the music change until after the event that
        // triggered it. The delay is measured after the call.
        yield return new WaitForSecondsRealtime(1);

        StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
        survivorLeavingSong.Play();

        // The sad song gets 7 real seconds before currentMusicPlaying fades back in over 2
        // seconds.
        yield return new WaitForSecondsRealtime(7);
        StartCoroutine(FadeInSound(currentMusicPlaying, 2));
    }

    public void PlaySurvivorDeadSadSong()
    {
        StartCoroutine("SurvivorDeadSadSong");
    }

    IEnumerator SurvivorDeadSadSong()
    {
        yield return new WaitForSecondsRealtime(1);

        // Only this helper checks isPlaying before fading out. The fade-in after 12.5 seconds
        // still runs whether or not the music was playing at the start.
        if (currentMusicPlaying.isPlaying)
        {
            StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
            
        }
        survivorDeadSong.Play();

        yield return new WaitForSecondsRealtime(12.5f);
        StartCoroutine(FadeInSound(currentMusicPlaying, 2));
    }

    /// <summary>
    /// Consumable IDs 6000–6012 are grouped by sound. Stacked case labels share the next statement,
    /// so 6004 through 6009 all use the random eat sound. IDs outside this range fall to default
    /// and play nothing.
    /// </summary>
    public void SetConsumeItemSound(int indexOfConsumedItem)
    {
        switch (indexOfConsumedItem)
        {
            case 6000:  //Food Supplies
                PlayRandomEatSound();
                break;
            case 6001:  //Medical Supplies
                medkitSound.Play();
                break;
            case 6002:  //Neuronol
                adrenalineSound.Play();
                break;
            case 6003:  //Antibiotics
                pillsSound.Play();
                break;
            case 6004:  //Canned Food
            case 6005:  //Meal
            case 6006:  //Beer
            case 6007:  //Bourbon Whiskey
            case 6008:  //Vodka
            case 6009:  //5-Hour Energy
                PlayRandomEatSound();
                break;
            case 6010:  //Dressing
                medkitSound.Play();
                break;
            case 6011:  //Antidote
            case 6012:  //Morphine
                adrenalineSound.Play();
                break;
            default:
                break;
        }
    } 
        
    public void PlayRandomEatSound()
    {
        // Range(0, 31) yields 0 to 30. Values 0–9, 10–19 and 20–29 each pick one of the first
        // three eat sounds with chance 10/31. Only 30 picks eatSound4, a 1/31 chance. The four
        // ranges do not overlap, so exactly one sound plays.
        int eatSound = UnityEngine.Random.Range(0,31);

        if (eatSound < 10)
        {
            eatSound1.Play();
        }
        if (eatSound >= 10 && eatSound < 20)
        {
            eatSound2.Play();
        }
        if (eatSound >= 20 && eatSound < 30)
        {
            eatSound3.Play();
        }
        if (eatSound == 30)
        {
            eatSound4.Play();
        }
        
    }

    /// <summary>
    /// Range(0, 2) returns 0 or 1, so the two brute sounds are equally likely and the switch needs
    /// no default. The method is private, so only GameManager code can call it.
    /// </summary>
    void PlayBruteZombieAppear()
    {
        int randomBruteAppearSound = UnityEngine.Random.Range(0, 2);

        switch (randomBruteAppearSound)
        {
            case 0:
                    sound_ZombieBruteAppear1.Play();
                break;
            case 1:
                    sound_ZombieBruteAppear2.Play();
                break;
        }
    }
   
}
