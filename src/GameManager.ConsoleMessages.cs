/*
 * Builds localized rich-text console messages for game events and queues each one on the game
 * console. The events include character deaths, finished buildings, kills by defences, survivor
 * encounters, item use and refused actions. Every public method follows the same path: it starts
 * from an empty string, fills it by checking the shared language field against Chinese, Spanish
 * and Portuguese in separate if blocks, and passes the result to the SetTextConsoleScrollCorrect
 * coroutine through StartCoroutine. Any other language value leaves the string empty, and that
 * empty string is still queued. A few methods first play a shared sound, set a character speech
 * line or unlock a Steam achievement.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Queues the death line for one character. Only typeOfDeath 0 has wording in any language, so
    /// any other value reaches StartCoroutine with the empty string from the start. The character's
    /// name comes straight from CharacterName and sits inside a color tag, so a name containing
    /// rich-text tags would be parsed as markup too.
    /// </summary>
    public void SetMessageCharacterKilled(int indexOfCharacter, CharacterStats thisCharacter, int typeOfDeath)
    {
        // Caches the character's sex once so the Spanish and Portuguese branches can choose the
        // masculine or feminine past participle. The Chinese sentence has a single form and
        // ignores this flag.
        bool flag;
        if (thisCharacter.GetIsFemale())
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        // Stays empty unless one language and death-type pair below matches; each if is checked
        // separately, but at most one can match because the language is a single value.
        string text = "";
        if (this.language == Language.Chinese && typeOfDeath == 0)
        {
            text = "<color=#ff0002>" + thisCharacter.CharacterName + "被丧尸杀死了</color>";
        }
        if (this.language == Language.Spanish && typeOfDeath == 0)
        {
            // Example: a male character in Spanish gives "<name> fue muerto por un zombie", and a
            // female one gives "fue muerta". The rest of the sentence and the color tag are the
            // same in both.
            if (!flag)
            {
                text = "<color=#ff0002>" + thisCharacter.CharacterName + " fue muerto por un zombie</color>";
            }
            else
            {
                text = "<color=#ff0002>" + thisCharacter.CharacterName + " fue muerta por un zombie</color>";
            }
        }
        if (this.language == Language.Portuguese && typeOfDeath == 0)
        {
            // Portuguese follows the Spanish pattern: "morto" when flag is false, "morta" when it
            // is true.
            if (!flag)
            {
                text = "<color=#ff0002>" + thisCharacter.CharacterName + " foi morto por um zumbi</color>";
            }
            else
            {
                text = "<color=#ff0002>" + thisCharacter.CharacterName + " foi morta por um zumbi</color>";
            }
        }
        // Each call starts its own coroutine on this MonoBehaviour, so two deaths in the same
        // frame start two separate coroutines, one per message.
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Announces that a whole survivor group is gone. Unlike most messages in this file, this one
    /// has no color tag, so it reaches the console as plain text.
    /// </summary>
    public void SetMessageCharacterGroupEliminated()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "一支幸存者团队全灭";
        }
        if (this.language == Language.Spanish)
        {
            text = "Un grupo de sobrevivientes ha sido eliminado";
        }
        if (this.language == Language.Portuguese)
        {
            text = "Um grupo de sobreviventes foi eliminado";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Builds the message in two steps: it first looks up the localized stat name for statNumber (0
    /// to 4), then puts that name into a full sentence with the character's name. A statNumber
    /// outside 0 to 4 leaves the stat name empty, but the sentence is still built and queued, so it
    /// ends with no stat name.
    /// </summary>
    public void SetMessageCharacterMaximumStat(CharacterStats thisCharacter, int statNumber)
    {
        // text holds only the stat name; text2 is the finished sentence that gets queued.
        string text = "";
        string text2 = "";
        if (this.language == Language.Chinese)
        {
            switch (statNumber)
            {
                case 0:
                    text = "Strength";
                    break;
                case 1:
                    text = "Speed";
                    break;
                case 2:
                    text = "Focus";
                    break;
                case 3:
                    text = "体质";
                    break;
                case 4:
                    text = "Intelligence";
                    break;
            }
        }
        if (this.language == Language.Spanish)
        {
            // Same index order in every language: 0 strength, 1 speed, 2 focus or attention, 3
            // endurance, 4 intelligence. Any new stat index has to be added to all three switches
            // to appear in every language.
            switch (statNumber)
            {
                case 0:
                    text = "Fuerza";
                    break;
                case 1:
                    text = "Velocidad";
                    break;
                case 2:
                    text = "Atención";
                    break;
                case 3:
                    text = "Resistencia";
                    break;
                case 4:
                    text = "Inteligencia";
                    break;
            }
        }
        if (this.language == Language.Portuguese)
        {
            switch (statNumber)
            {
                case 0:
                    text = "Força";
                    break;
                case 1:
                    text = "Rapidez";
                    break;
                case 2:
                    text = "Foco";
                    break;
                case 3:
                    text = "Resistência";
                    break;
                case 4:
                    text = "Inteligência";
                    break;
            }
        }
        // The lookup above must run before this step because the stat name is read here. Example
        // in Portuguese with statNumber 2: "<name> já está no máximo de Foco" inside the color
        // tag.
        if (this.language == Language.Chinese)
        {
            text2 = "<color=#ff0002>" + thisCharacter.CharacterName + "数量已到上限" + text + "</color>";
        }
        if (this.language == Language.Spanish)
        {
            text2 = "<color=#ff0002>" + thisCharacter.CharacterName + " ya está en su máximo de " + text + "</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text2 = "<color=#ff0002>" + thisCharacter.CharacterName + " já está no máximo de " + text + "</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text2));
    }


    /// <summary>
    /// Reports that the group inventory is already at capacity, so the transfer cannot happen. The
    /// method only queues text; the transfer check itself happens wherever this is called.
    /// </summary>
    public void SetMessageCantTransfer()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>团队背包达到上限！无法转移</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>Se superó la capacidad de inventario del Grupo! No se puede transferir</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>A capacidade de inventário do Groupo foi excedida! Não pode transferir</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// Runs four steps in order: an optional speech line for a few building types, the completion
    /// sound, a lookup of the localized building name for buildingNumber (0 to 15), and finally the
    /// localized completion sentence.
    /// </summary>
    public void SetMessageBuildingCompleted(int buildingNumber)
    {
        // Building numbers 3, 4 and 8 (wooden wall, spiked wall and wooden house in the name
        // tables below) make a random living member of the selected group speak. Both the
        // HasSelectedPlayerCharacterGroup flag and a non-null selectedCharacterGroup are required
        // before GetComponent is called on it, so no speech is set when no player group is
        // selected.
        if (buildingNumber == 3 && this.mapGenerator.HasSelectedPlayerCharacterGroup && this.mapGenerator.selectedCharacterGroup != null)
        {
            // The speaker index comes from ReturnRandomAliveCharIndex on the group's
            // CharacterGroup component, and the line is always the first entry of
            // afterBuildingAWall, never a random entry.
            this.SetCharacterCardSpeech(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), this.afterBuildingAWall[0]);
        }
        if (buildingNumber == 4 && this.mapGenerator.HasSelectedPlayerCharacterGroup && this.mapGenerator.selectedCharacterGroup != null)
        {
            this.SetCharacterCardSpeech(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), this.afterBuildingSpiked[0]);
        }
        if (buildingNumber == 8 && this.mapGenerator.HasSelectedPlayerCharacterGroup && this.mapGenerator.selectedCharacterGroup != null)
        {
            this.SetCharacterCardSpeech(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), this.afterBuildingHouse[0]);
        }
        // The sound plays for every buildingNumber, including ones outside the name table and
        // languages with no wording.
        this.buildingCompleteSound.Play();
        // text is the finished sentence; text2 holds only the building name looked up below.
        string text = "";
        string text2 = "";
        if (this.language == Language.Chinese)
        {
            // The index order is the same in all three tables: 0 cans and wire, 1 watchtower, 2
            // motion sensors, 3 wooden walls, 4 spiked walls, 5 wire fence, 6 electric fence, 7
            // ground traps, 8 wooden houses, 9 solar panels, 10 gym, 11 library, 12 workshop, 13
            // laboratory, 14 radio tower, 15 water tower.
            switch (buildingNumber)
            {
                case 0:
                    text2 = "金属罐&电线";
                    break;
                case 1:
                    text2 = "瞭望塔";
                    break;
                case 2:
                    text2 = "运动感应器";
                    break;
                case 3:
                    text2 = "木墙";
                    break;
                case 4:
                    text2 = "钉刺墙";
                    break;
                case 5:
                    text2 = "铁丝网";
                    break;
                case 6:
                    text2 = "电网";
                    break;
                case 7:
                    text2 = "陷阱";
                    break;
                case 8:
                    text2 = "木屋";
                    break;
                case 9:
                    text2 = "太阳能板";
                    break;
                case 10:
                    text2 = "Gym";
                    break;
                case 11:
                    text2 = "Library";
                    break;
                case 12:
                    text2 = "Workshop";
                    break;
                case 13:
                    text2 = "Laboratory";
                    break;
                case 14:
                    text2 = "无线电塔";
                    break;
                case 15:
                    text2 = "贮水塔";
                    break;
            }
        }
        // Spanish names use the same indices as the Chinese table; an index missing here would
        // give an empty name only for Spanish players.
        if (this.language == Language.Spanish)
        {
            switch (buildingNumber)
            {
                case 0:
                    text2 = "Latas y alambres";
                    break;
                case 1:
                    text2 = "Torre de vigilancia";
                    break;
                case 2:
                    text2 = "Sensores de movimiento";
                    break;
                case 3:
                    text2 = "Muros de madera";
                    break;
                case 4:
                    text2 = "Muro de espetos";
                    break;
                case 5:
                    text2 = "Cerca de alambre";
                    break;
                case 6:
                    text2 = "Cerca electrica";
                    break;
                case 7:
                    text2 = "Trampas de tierra";
                    break;
                case 8:
                    text2 = "Casas de madera";
                    break;
                case 9:
                    text2 = "Paneles solares";
                    break;
                case 10:
                    text2 = "Gimnasio";
                    break;
                case 11:
                    text2 = "Biblioteca";
                    break;
                case 12:
                    text2 = "Taller";
                    break;
                case 13:
                    text2 = "Laboratorio";
                    break;
                case 14:
                    text2 = "Torre de radio";
                    break;
                case 15:
                    text2 = "Torre de Agua";
                    break;
            }
        }
        if (this.language == Language.Portuguese)
        {
            switch (buildingNumber)
            {
                case 0:
                    text2 = "Latas e fio";
                    break;
                case 1:
                    text2 = "Torre de Vigia";
                    break;
                case 2:
                    text2 = "Sensores de movimento";
                    break;
                case 3:
                    text2 = "Muros de madeira";
                    break;
                case 4:
                    text2 = "Muros de Espetos";
                    break;
                case 5:
                    text2 = "Cerca de arame";
                    break;
                case 6:
                    text2 = "Cerca eletrica";
                    break;
                case 7:
                    text2 = "Armadilhas Terrestres";
                    break;
                case 8:
                    text2 = "Casas de madeira";
                    break;
                case 9:
                    text2 = "Paineis solares";
                    break;
                case 10:
                    text2 = "Academia";
                    break;
                case 11:
                    text2 = "Biblioteca";
                    break;
                case 12:
                    text2 = "Oficina";
                    break;
                case 13:
                    text2 = "Laboratorio";
                    break;
                case 14:
                    text2 = "Torre de rádio";
                    break;
                case 15:
                    text2 = "Torre de Água";
                    break;
            }
        }
        // Example: buildingNumber 6 in Spanish gives "<color=#ffdb00>Cerca electrica ha sido
        // construida</color>". An index outside 0 to 15 leaves text2 empty, so the sentence
        // becomes just the tag and the suffix.
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>" + text2 + "已完工</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>" + text2 + " ha sido construida</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>" + text2 + " foi construída</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }



    /// <summary>
    /// Refuses an action because power is missing. Like the other refusal messages, it uses the
    /// same color tag as the death and max-stat messages.
    /// </summary>
    public void SetMessageRequiresPower()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>需要电力才能运转</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>Requiere electricidad para funcionar</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>Requer eletricidade para funcionar</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that an electric fence can only be built where a wire fence exists. The method only
    /// queues text; it does not check anything itself.
    /// </summary>
    public void SetMessageFenceRequireWire()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>电网需要铁丝网</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>Cerca Electrica requiere Cerca de Alambre</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>Cerca Eletrica requer Cerca de Arame</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports how many zombies a defence killed. typeOfDefense 0 is the spiked wall, 1 the
    /// electric fence and 2 the ground traps; any other value leaves the text empty. These lines
    /// carry no color tag.
    /// </summary>
    public void SetMessageZombiesKilledByDefence(int killedZombies, int typeOfDefense)
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            switch (typeOfDefense)
            {
                case 0:
                    // The int is turned into text by string concatenation. Example in Chinese: 4
                    // kills by the electric fence (type 1) give "电网杀死了4丧尸".
                    text = "尖刺墙杀死了" + killedZombies + "丧尸";
                    break;
                case 1:
                    text = "电网杀死了" + killedZombies + "丧尸";
                    break;
                case 2:
                    text = "陷阱杀死了" + killedZombies + "丧尸";
                    break;
            }
        }
        if (this.language == Language.Spanish)
        {
            switch (typeOfDefense)
            {
                case 0:
                    // Example in Spanish: killedZombies 5 with type 0 gives "Muro de Espetos mató
                    // 5 zombies". The word "zombies" is plural even when the count is 1.
                    text = "Muro de Espetos mató " + killedZombies + " zombies";
                    break;
                case 1:
                    text = "Cerca Electrica mató " + killedZombies + " zombies";
                    break;
                case 2:
                    text = "Trampa de Tierra mató " + killedZombies + " zombies";
                    break;
            }
        }
        if (this.language == Language.Portuguese)
        {
            switch (typeOfDefense)
            {
                case 0:
                    text = "Muros de Espetos matou " + killedZombies + " zumbis";
                    break;
                case 1:
                    text = "Cerca Eletrica matou " + killedZombies + " zumbis";
                    break;
                case 2:
                    text = "Armadilha Terrestres matou " + killedZombies + " zumbis";
                    break;
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports damage a brute zombie took from a defence, using the same typeOfDefense mapping as
    /// the kill message above. healthTaken is shown as given, with no clamping or sign check.
    /// </summary>
    public void SetMessageZombieBruteTookDamage(int healthTaken, int typeOfDefense)
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            switch (typeOfDefense)
            {
                case 0:
                    text = "暴君丧尸受到了" + healthTaken + "点尖刺墙伤害";
                    break;
                case 1:
                    text = "暴君丧尸受到了" + healthTaken + "点电网伤害";
                    break;
                case 2:
                    text = "暴君丧尸受到了" + healthTaken + "点陷阱伤害";
                    break;
            }
        }
        if (this.language == Language.Spanish)
        {
            switch (typeOfDefense)
            {
                case 0:
                    // Example: healthTaken 12 with type 0 in Spanish gives "Zombie bruto recibió
                    // 12 de daños del Muro de Espetos". No color tag is added.
                    text = "Zombie bruto recibió " + healthTaken + " de daños del Muro de Espetos";
                    break;
                case 1:
                    text = "Zombie bruto recibió " + healthTaken + " de daños de la Cerca Electrica";
                    break;
                case 2:
                    text = "Zombie bruto recibió " + healthTaken + " de daños de Trampas de Tierra";
                    break;
            }
        }
        if (this.language == Language.Portuguese)
        {
            switch (typeOfDefense)
            {
                case 0:
                    text = "Zumbi brutamontes levou " + healthTaken + " de dano do Muro de Espetos";
                    break;
                case 1:
                    text = "Zumbi brutamontes levou " + healthTaken + " de dano da Cerca Electrica";
                    break;
                case 2:
                    text = "Zumbi brutamontes levou " + healthTaken + " de dano da Armadilha Terrestre";
                    break;
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Refuses a repair because the building is under attack. The attack check itself happens in
    /// the caller.
    /// </summary>
    public void SetMessageCantRepairBuildingUnderAttack()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>受到攻击时无法修理</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>No se puede reparar mientras está bajo ataque</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>Não é possível reparar enquanto estiver sob ataque</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// The next group of methods reports how a lone-survivor encounter ended: with or without loot,
    /// with the survivor escaping or leaving, or with the player walking away. The "Damaging"
    /// variants only add to the text that a group member was hurt; the damage itself is not applied
    /// in this file.
    /// </summary>
    public void SetMessageNoLootFromSurvivor()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者的身上没有任何有价值的东西</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente no tenía nada de valor</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente não tinha nada de valor</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Success counterpart of the no-loot message above, with the same color tag.
    /// </summary>
    public void SetMessageLootFromSurvivor()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者的身上有些不错的东西</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente tenía algunos objetos de valor</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente tinha alguns itens de valor</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Same text as SetMessageNoLootFromSurvivor, plus a clause saying one group member took
    /// damage.
    /// </summary>
    public void SetMessageNoLootFromSurvivorDamaging()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者的身上没有任何有价值的东西，你团队中的一名成员受了伤</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente no tenía nada de valor, uno de tu grupo recibió algún daño</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente não tinha nada de valor, um do seu grupo levou dano</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Same text as SetMessageLootFromSurvivor, plus the clause about a group member taking damage.
    /// </summary>
    public void SetMessageLootFromSurvivorDamaging()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者的身上有些不错的东西，你团队中的一名成员受了伤</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente tenía algunos objetos de valor, uno de tu grupo sufrió daño</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente tinha alguns itens de valor, um no seu grupo levou dano</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that the survivor ran off. The damaging variant below adds the clause about an
    /// injured group member.
    /// </summary>
    public void SetMessageLoneSurvivorEscaped()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者逃跑了</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente escapó</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente escapou</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// The escape message with the added clause that one group member was hurt.
    /// </summary>
    public void SetMessageLoneSurvivorEscapedDamaging()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者逃跑了，你团队中的一名成员受了伤</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente escapó, uno de tu grupo sufrió daños</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente escapou, um do seu grupo levou dano</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that the survivor walked away on their own; compare with the next method, where the
    /// player chose to leave.
    /// </summary>
    public void SetMessageSurvivorLeft()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者离开了</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente se fue</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente foi embora</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that the player left the survivor behind. The Spanish and Portuguese lines say the
    /// survivor was left to die.
    /// </summary>
    public void SetMessageYouLeftTheSurvivor()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>你对幸存者的情况置之不理</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>Dejaste el sobreviviente para morir</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>Você deixou o sobrevivente morrer</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that an item was used. The item's localized name comes from a new Item built from
    /// the same ID, and a verb chosen by ID is added after it. Only IDs 6000 to 6012 have wording;
    /// any other ID leaves the text empty. The Item is built even in that case.
    /// </summary>
    public void SetMessageItemConsumed(int ID_To_Consume)
    {
        // Item is built before the language check, so its constructor runs for every call whatever
        // the ID or language.
        Item item = new Item(ID_To_Consume);
        string text = "";
        if (this.language == Language.Chinese)
        {
            // In Chinese the suffix falls into three groups: eaten for 6000 and 6004 to 6009, used
            // for 6001 to 6003 and 6010, and injected for 6011 and 6012.
            switch (ID_To_Consume)
            {
                case 6000:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6001:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已使用</color>";
                    break;
                case 6002:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已使用</color>";
                    break;
                case 6003:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已使用</color>";
                    break;
                case 6004:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6005:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6006:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6007:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6008:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6009:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已食用</color>";
                    break;
                case 6010:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已使用</color>";
                    break;
                case 6011:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已注射</color>";
                    break;
                case 6012:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + "已注射</color>";
                    break;
            }
        }
        if (this.language == Language.Spanish)
        {
            // Spanish keeps the same three groups: "consumado", "usado" and "inyectada". Example:
            // ID 6011 gives "<item name> inyectada" inside the color tag.
            switch (ID_To_Consume)
            {
                case 6000:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6001:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6002:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6003:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6004:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6005:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6006:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6007:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6008:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6009:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumado</color>";
                    break;
                case 6010:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6011:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " inyectada</color>";
                    break;
                case 6012:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " inyectada</color>";
                    break;
            }
        }
        if (this.language == Language.Portuguese)
        {
            // Portuguese matches the participle to each item's grammatical gender, so the "used"
            // group splits: 6001 and 6003 take "usado", while 6002 and 6010 take "usada". The
            // eaten group takes "consumida" and 6011 and 6012 take "injetada".
            switch (ID_To_Consume)
            {
                case 6000:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6001:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6002:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usada</color>";
                    break;
                case 6003:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usado</color>";
                    break;
                case 6004:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6005:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6006:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6007:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6008:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6009:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " consumida</color>";
                    break;
                case 6010:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " usada</color>";
                    break;
                case 6011:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " injetada</color>";
                    break;
                case 6012:
                    text = "<color=#ffdb00>" + item.GetItemName(this.language) + " injetada</color>";
                    break;
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that a first aid kit saved a survivor, who then joined the group. survivorID below
    /// 16 picks the first wording and 16 or above the second. The two wordings differ by pronoun in
    /// Chinese and Portuguese, while both Spanish branches hold the same sentence.
    /// </summary>
    public void SetMessageFirstKitUsedForCharacter(int survivorID)
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            // Example: survivorID 15 takes this branch; 16 takes the else branch below.
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>对幸存者使用了急救箱，他加入了团队</color>";
            }
            else
            {
                text = "<color=#ffdb00>对幸存者使用了急救箱，她加入了团队</color>";
            }
        }
        if (this.language == Language.Spanish)
        {
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>Botiquín de primeros auxilios usado en sobreviviente, se unió al grupo</color>";
            }
            else
            {
                text = "<color=#ffdb00>Botiquín de primeros auxilios usado en sobreviviente, se unió al grupo</color>";
            }
        }
        if (this.language == Language.Portuguese)
        {
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>Kit de primeiros socorros usado no sobrevivente, ele se juntou ao grupo</color>";
            }
            else
            {
                text = "<color=#ffdb00>Kit de primeiros socorros usado no sobrevivente, ela se juntou ao grupo</color>";
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Same structure as the first aid message, with the same threshold at 16, but naming the
    /// doctor's bag. Again only the Chinese and Portuguese wordings change with the ID.
    /// </summary>
    public void SetMessageMedicBagUsedForCharacter(int survivorID)
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>对幸存者使用了医疗包，他加入了团队</color>";
            }
            else
            {
                text = "<color=#ffdb00>对幸存者使用了医疗包，她加入了团队</color>";
            }
        }
        if (this.language == Language.Spanish)
        {
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>Bolsa de Doctor usado en sobreviviente, se unió al grupo</color>";
            }
            else
            {
                text = "<color=#ffdb00>Bolsa de Doctor usado en sobreviviente, se unió al grupo</color>";
            }
        }
        if (this.language == Language.Portuguese)
        {
            if (survivorID < 16)
            {
                text = "<color=#ffdb00>Bolsa de Médico usado no sobrevivente, ele se juntou ao grupo</color>";
            }
            else
            {
                text = "<color=#ffdb00>Bolsa de Médico usado no sobrevivente, ela se juntou ao grupo</color>";
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports a failed amputation. There is no achievement or other side effect, unlike the
    /// success message below.
    /// </summary>
    public void SetMessageSurvivorDidNotSurviveAmputation()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者没有在截肢手术中撑下来</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente no sobrevivió a la amputación</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente não sobreviveu à amputação</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports a successful amputation after which the survivor joins. Besides queuing the message,
    /// it unlocks an achievement.
    /// </summary>
    public void SetMessageSurvivorDidSurviveAmputationAndJoinYou()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>截肢手术非常成功，幸存者决定加入你的团队</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>La amputación fue exitosa, el sobreviviente decidió unirse a tu grupo</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>Amputação foi bem sucedida, o sobrevivente decidiu se juntar ao seu grupo</color>";
        }
        // Runs on every call, before the message is queued, through the SteamAchievements
        // component on this same GameObject. Repeated amputations request the same "amputate1"
        // unlock again.
        base.GetComponent<SteamAchievements>().SetUnlockAchievement("amputate1");
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports a survivor handing over their items when robbed. The next method covers the case
    /// where there was nothing to take.
    /// </summary>
    public void SetMessageSurvivorHadItemsToSteal()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者交出了身上的东西</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente entregó los objetos</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente entregou os itens</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Its text matches SetMessageNoLootFromSurvivor word for word in all three languages, so both
    /// outcomes look the same in the console.
    /// </summary>
    public void SetMessageSurvivorHadNoItemsToSteal()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>幸存者的身上没有任何有价值的东西</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>El sobreviviente no tenía nada de valor</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>O sobrevivente não tinha nada de valor</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// Refuses an action because there are not enough action points. It only reports; points are
    /// neither checked nor changed here.
    /// </summary>
    public void SetMessageNotEnoughActionPoints()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>行动点不足</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>No hay suficientes Puntos de Acción</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>Pontos de Ação insuficientes</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// Refuses a second wood-gathering order while the group is already gathering.
    /// </summary>
    public void SetMessageAlreadyChoppingWood()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ff0002>团队已经在收集木材</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ff0002>El grupo ya está recolectando madera</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ff0002>O grupo já está coletando madeira</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports the amount of wood gathered. Example: woodNumber 3 in Chinese gives "3份木材已收集", and
    /// in Spanish "3 de madera recogida"; a zero or negative value is shown as given.
    /// </summary>
    public void SetMessageCollectNumberOfWood(int woodNumber)
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#ffdb00>" + woodNumber + "份木材已收集</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#ffdb00>" + woodNumber + " de madera recogida</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#ffdb00>" + woodNumber + " de madeira coletada</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// This and the next three methods play fullInventorySound before building the text. They use a
    /// different eight-digit color value from the earlier failure messages.
    /// </summary>
    public void SetMessageCantCollectWoodInventoryIsFull()
    {
        // The sound plays first and does not depend on the language branch, so it is heard even
        // when the text stays empty.
        this.fullInventorySound.Play();
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#FF0000FF>背包已满，无法继续采集木材</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#FF0000FF>No se puede recolectar madera, Inventario lleno</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#FF0000FF>Não é possível coletar madeira, Inventario cheio</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }

    /// <summary>
    /// Refuses an action that is not available right now, and reuses the same fullInventorySound as
    /// the inventory messages.
    /// </summary>
    public void SetMessageActionNotAvailable()
    {
        this.fullInventorySound.Play();
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#FF0000FF>行动暂不可用。</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#FF0000FF>Acción no disponible en este momento.</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#FF0000FF>Ação indisponível no momento.</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// General full-inventory warning, with sound. The wood-specific warning above covers
    /// gathering.
    /// </summary>
    public void SetMessageInventoryIsFull()
    {
        this.fullInventorySound.Play();
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#FF0000FF>背包已满！</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#FF0000FF>El Inventario está lleno!</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#FF0000FF>Inventario está cheio!</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Reports that crafting stopped because resources ran out. It plays the same sound as the
    /// full-inventory warnings.
    /// </summary>
    public void SetMessageCantContinueCrafting()
    {
        this.fullInventorySound.Play();
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#FF0000FF>资源不足，无法继续制作。</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#FF0000FF>Sin recursos disponibles para continuar a produzir articulos.</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#FF0000FF>Sem recursos disponíveis para continuar a produzir items.</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }


    /// <summary>
    /// Refuses a new survivor once the group cap is reached. It uses the same color tag as the
    /// inventory warnings but, unlike them, plays no sound.
    /// </summary>
    public void SetMessageMaxSurvivorReached()
    {
        string text = "";
        if (this.language == Language.Chinese)
        {
            text = "<color=#FF0000FF>无法接纳更多的幸存者。</color>";
        }
        if (this.language == Language.Spanish)
        {
            text = "<color=#FF0000FF>No puedes tener más sobrevivientes.</color>";
        }
        if (this.language == Language.Portuguese)
        {
            text = "<color=#FF0000FF>Você não pode ter mais sobreviventes.</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(text));
    }
}
