/*
 * Builds one localized console message for each outcome of looting, safes, car alarms, survivor
 * encounters and zombie encounters, plus warnings for a full inventory, scrapping, passing the
 * turn and ranged attacks. Each method follows the same path. It starts from an empty string and
 * reads the shared language field to pick the Chinese, Spanish or Portuguese text. Where needed it
 * splices in the acting character's name and a gendered word form, then hands the string to the
 * SetTextConsoleScrollCorrect coroutine. The methods keep no state of their own, so they can be
 * called in any order, and each call starts its own coroutine. Refusals and warnings share one
 * rich-text color tag, and event outcomes mostly share another.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Plays the full-inventory sound before any language check, so the cue is heard in every
    /// language, even when no text branch matches.
    /// </summary>
    public void SetMessageInventoryIsFullCantHarvest()
    {
        fullInventorySound.Play();
        // Stays empty when language is none of the three values tested below, and that empty
        // string is still passed to the console coroutine at the end.
        var textConsole = "";

        // The language checks are separate ifs rather than else-ifs. Since language holds a single
        // value, at most one of them assigns, so their order does not change the result.
        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>背包已满！无法收集</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>El Inventario está lleno! No se puede cosechar</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Inventario está cheio! Não pode colher</color>";

        }
        // StartCoroutine returns at once and the console update runs over later frames on this
        // MonoBehaviour. Callers therefore continue before the text appears, and Unity stops the
        // coroutine if this GameObject is deactivated or destroyed.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Same shape as the harvest warning, including the sound played first. Only the wording
    /// differs: it states that one free slot is required.
    /// </summary>
    public void SetMessageInventoryIsFullCantPack()
    {
        fullInventorySound.Play();
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>背包已满，需要至少1格空栏</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>El Inventario está lleno, se requiere una ranura libre</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Inventario está cheio, é preciso um slot livre</color>";

        }
        // The sound has already played by this point, so a silent console line plus the cue is
        // what the player gets for an unhandled language.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Reports a survived amputation. On every call, whatever the language, it also asks the
    /// SteamAchievements component to unlock the "amputate1" achievement before the message is
    /// queued.
    /// </summary>
    public void SetMessageCharacterDidSurviveAmputation(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            // CharacterName sits between the opening and closing color tags, so the name takes the
            // same color as the rest of the line. thisCharacter must be non-null whenever one of
            // the three languages is active, because it is only dereferenced inside these
            // branches.
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "撑过了截肢手术</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " sobrevivió a la amputación</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " sobreviveu a amputação</color>";
        }
        // GetComponent searches only this GameObject. If no SteamAchievements is attached it
        // returns null, the next call throws, and StartCoroutine below never runs, so the message
        // is lost as well.
        var gameManagerAux = GetComponent<SteamAchievements>();
        gameManagerAux.SetUnlockAchievement("amputate1");

        // Runs after the achievement request, so the request is made even when the text stayed
        // empty.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Failure counterpart of the amputation message. No achievement is requested, and the text
    /// uses a color tag that differs from both the warning tag and the usual event tag.
    /// </summary>
    public void SetMessageCharacterDidNotSurviveAmputation(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ff0002>" + thisCharacter.CharacterName + "没能撑过截肢手术</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ff0002>" + thisCharacter.CharacterName + " no sobrevivió a la amputación</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ff0002>" + thisCharacter.CharacterName + " não sobreviveu à amputação</color>";
        }
        // Like every method here, this only reports the outcome. Whatever the amputation did to
        // the character is not changed by this call.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Takes no arguments and names nobody, because the message concerns the whole group's
    /// resources rather than one character.
    /// </summary>
    public void SetMessageResourcesWereStorage()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>团队资源储存在营地仓库中</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Los recursos del grupo se almacenaron en el Almacenamiento del Campamento</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Os recursos do grupo foram armazenados no Armazenamento do Acampamento</color>";

        }
        // Queued once per call. Calling it twice shows the line twice, since nothing here tracks
        // whether the message was already shown.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// First of three survivor-encounter endings that differ only in wording: a reward item (this
    /// one), leaving with nothing, and joining the group. None of them adds the item or the member;
    /// they only report it.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeft()
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>幸存者非常感谢，送出了谢礼</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El sobreviviente agradeció la ayuda y recompensó un objeto</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O sobrevivente apreciou a ajuda e recompensou um item</color>";
        }
        // Chinese, Spanish and Portuguese each get a full sentence with no inserted values, so no
        // argument or null check is needed.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The no-reward ending. It keeps the same color tag as the rewarding variant, so both read as
    /// event outcomes rather than warnings.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeftNoItem()
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>幸存者非常感谢，然后迅速离开了</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El sobreviviente agradeció la ayuda y rápidamente se fue</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O sobrevivente apreciou a ajuda e saiu rapidamente</color>";

        }
        // Same queueing step as the other survivor endings. Because each call starts its own
        // coroutine, showing two endings in a row puts two lines on the console.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Opens the group of safe outcomes: opened cleanly, failed, forced open, noisy failure and
    /// alarm. The caller picks the method that matches the result; each one only formats text
    /// around the acting character's name.
    /// </summary>
    public void SetMessageSafeSuccessfulOpen(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            // The name is concatenated straight into the sentence with no space in Chinese. The
            // Spanish and Portuguese strings put a space after the name instead.
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "成功打开了保险箱并从中获得了一件物品</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " abrió la caja fuerte y encontró un objeto</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " abriu o cofre e encontrou um item</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The survivor-joins ending. It takes no character, so the message never names the newcomer.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeftAndDecideToJoin()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>幸存者感谢你们的帮助，决定加入你们的团队</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El sobreviviente agradeció la ayuda y decidió unirse a tu grupo</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O sobrevivente apreciou a ajuda e decidiu se juntar ao seu grupo</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The plain failure case for a safe. Its wording does not depend on the character's gender, so
    /// GetIsFemale is not consulted.
    /// </summary>
    public void SetMessageCouldNotOpenSafe(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "没能打开保险箱</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " no ha podido abrir la caja fuerte</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu abrir o cofre</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Forced-open success. Like the clean open, it reports that an item was found, but this method
    /// itself does not add one.
    /// </summary>
    public void SetMessageSafeOpenByForce(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "用蛮力打开了保险箱并从中获得了一件物品</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " abrió la caja fuerte por la fuerza y encontró un objeto</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu abrir o cofre pela força e encontrou um item</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The noisy failure of a forced safe. Only CharacterName is read from thisCharacter, and the
    /// wording carries no gendered forms.
    /// </summary>
    public void SetMessageNoiseSafeAtractZombieKilled(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "没能打开保险箱，而且弄出了不小的声响</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo forzar la caja fuerte, hizo demasiado ruido</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu forçar o cofre, fez demasiado barulho</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Takes no character, because the sentence is about the safe itself, so the message carries no
    /// name.
    /// </summary>
    public void SetMessageAlarmOnSafe()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>保险箱装了报警器</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>La caja fuerte tenia alarma</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O cofre tinha um alarme</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// In Chinese the sentence has no gendered words and needs no branch. Spanish and Portuguese
    /// choose the masculine or feminine past participle from GetIsFemale. For a character named N
    /// with GetIsFemale() true, Spanish yields "...pero N escapó con éxito sin ser vista." and
    /// false yields "visto".
    /// </summary>
    public void SetMessageSurvivorSucessEscapeAreaWithCarAlarm(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>虽然车载报警器引来了许多丧尸，但" + thisCharacter.CharacterName + "仍然悄悄逃走了</color>";
        }

        if (language == Language.Spanish)
        {
            // GetIsFemale is called only inside the Spanish and Portuguese blocks, so when the
            // language is Chinese it is never evaluated.
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " escapó con éxito sin ser visto.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " escapó con éxito sin ser vista.</color>";
            }
        }

        if (language == Language.Portuguese)
        {
            // The Portuguese branch mirrors Spanish: "notado" when GetIsFemale() is false,
            // "notada" when it is true. The rest of the sentence is identical in both branches.
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " escapou com sucesso sem ser notado</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " escapou com sucesso sem ser notada</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Failure twin of the escape message. The gender handling is the same, but the sentence
    /// reports that the character was seen instead of escaping.
    /// </summary>
    public void SetMessageSurvivorFailedToEscapeAreaWithCarAlarm(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>车载报警器引来了许多丧尸，" + thisCharacter.CharacterName + "因此被他们发现了。</color>";
        }

        if (language == Language.Spanish)
        {
            // Only the participle "visto"/"vista" changes between the two Spanish branches. The
            // whole string is repeated rather than swapping a single word.
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue visto por muchos de ellos.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue vista por muchos de ellos.</color>";
            }
        }

        if (language == Language.Portuguese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi visto por muitos deles.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi vista por muitos deles.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Reports that the alarm was silenced in time and no zombies came. The sentence contains no
    /// character name in any language.
    /// </summary>
    public void SetMessageDisableAlarmCarSucessful(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>由于迅速关闭了车载报警器，所以并没有引来丧尸。</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>La alarma del coche fue silenciada tan rápidamente que no apareció ningún zombi</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O alarme do carro foi tão rapidamente silenciado que nenhum zumbi apareceu</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Failed disarm. Unlike the success message, this one names the character and reports that
    /// hordes of zombies appeared.
    /// </summary>
    public void SetMessageFailedToDisableCarAlarm(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "没能关掉报警器，成群的丧尸闻声而来。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo desarmar la alarma del coche, aparecieron hordas de zombis.</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu desarmar o alarme do carro, hordas de zumbis apareceram.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Successful hiding after an alarm. Spanish and Portuguese vary "visto"/"vista" by
    /// GetIsFemale; Chinese uses a single sentence.
    /// </summary>
    public void SetMessageHideSucessFromAlarmCar(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>虽然车载报警器引来了许多丧尸，但" + thisCharacter.CharacterName + "没有被它们发现，而且趁机离开了那里。</color>";
        }
        if (language == Language.Spanish)
        {
            if (!thisCharacter.GetIsFemale())
            {
                // A masculine character gets "sin ser visto"; the else branch differs only in
                // "vista". The rest of the sentence, including "moverse fuera de la área", is
                // shared.
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " pudo esconderse sin ser visto y moverse fuera de la área.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " pudo esconderse sin ser vista y moverse fuera de la área.</color>";
            }
        }

        if (language == Language.Portuguese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " foi capaz de se esconder sem ser visto e sair da área.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " foi capaz de se esconder sem ser vista e sair da área.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Failed hiding after an alarm. It uses the same gender split and reports only that the
    /// character was seen.
    /// </summary>
    public void SetMessageHideFailFromAlarmCar(CharacterStats thisCharacter)
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>车载报警器引来了许多丧尸，" + thisCharacter.CharacterName + "被丧尸看到了。</color>";
        }

        if (language == Language.Spanish)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue visto por zombies</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue vista por zombies</color>";
            }
        }

        if (language == Language.Portuguese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi visto por zumbis.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi vista por zumbis.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Spanish and Portuguese must inflect two words together, "comido vivo" against "comida viva",
    /// which is why each branch holds a whole sentence.
    /// </summary>
    public void SetMessageCharacterWasNoHopeWasEaten(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "沦为了丧尸的口粮。</color>";
        }
        if (language == Language.Spanish)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue comido vivo por zombies.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue comida viva por zombies.</color>";
            }
        }

        if (language == Language.Portuguese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi comido vivo por zumbis.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi comida viva por zumbis.</color>";
            }
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Success ending of a fight against the zombies. It names the character and, in every
    /// language, needs no gendered forms.
    /// </summary>
    public void SetMessageSurvivorMiraclousKilledAllZombies(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "奇迹般地杀死了所有丧尸，真是太强了。</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " milagrosamente mató a todos los zombies. Que acto tan heroico</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " milagrosamente matou todos os zumbis. Que ato heróico.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The death ending of the same fight. Only the wording differs from the success message.
    /// </summary>
    public void SetMessageSurvivorDiedFightingToTheDead(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "顽强抵抗，但最终死在丧尸口下。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " murió luchando contra zombis en un acto de desespero</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " morreu lutando contra zumbis em um ato de desespero.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Vent-escape success. Spanish uses one sentence for every character, with no GetIsFemale
    /// check.
    /// </summary>
    public void SetMessageSurvivorEscapedThroughVents(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "成功跑进了通风管道中，因此保住了小命。</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "成功跑进了通风管道中，因此保住了小命。</color>";
            }
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " logró entrar en la conducta de ventilación, salvando su vida</color>";
        }
        if (language == Language.Portuguese)
        {
            if (!thisCharacter.GetIsFemale())
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu entrar na conduta de ventilação, salvando sua vida.</color>";
            }
            else
            {
                textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu entrar na conduta de ventilação, salvando sua vida.</color>";
            }
        }
        // Queued the same way regardless of which gender branch ran, so the console sees exactly
        // one line per call.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The vent-escape failure. It names the character and uses one sentence per language with no
    /// gender branch.
    /// </summary>
    public void SetMessageSurvivorCouldNotReachVent(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "最终没能躲到通风管道中，沦为了丧尸的食物。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo alcanzar la conducta de ventilación se convirtió en un almuerzo para zombies.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu alcançar a conduta de ventilação, tornou-se almoço para zumbis.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// First of three endings for a zombie encounter: a brutal kill, a humane death, or an embrace
    /// that kills the survivor. Each takes the acting character only for its name.
    /// </summary>
    public void SetMessageBrutallyKilledBelovedOne(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "残忍地干掉了丧尸。</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " atacó brutalmente al zombi.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " atacou brutalmente o zumbi.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Humane-death ending. The name is the only inserted value, and the rest of the sentence is
    /// fixed for each language.
    /// </summary>
    public void SetMessageZombieHumaneDeath(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "用较为人道的方式处死了丧尸。愿他的灵魂得到安息。</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " le dio al zombi una muerte humana. Que la alma descanse en paz.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " deu ao zumbi uma morte humana. Que a alma descanse em paz.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The embrace ending, which reports the character's infection and death. The character's state
    /// is not changed by this call.
    /// </summary>
    public void SetMessageSurvivorHugedZombie(CharacterStats thisCharacter)
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + "情难自已拥抱了丧尸，但因此感染不幸去世。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo contener las emociones y abrazó al zombi, se infectó y murió.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu segurar as emoções e abraçou o zumbi, se infectou e morreu.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Takes no character and inserts no values. The line is a fixed remark for each language.
    /// </summary>
    public void SetMessageKilledCelebrity()
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>Now not even the zombies will be bothered.</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Ahora ni siquiera los muertos serán molestados.</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Agora nem os mortos serão incomodados.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// A refusal, so it uses the warning color tag rather than the event tag. Unlike the inventory
    /// warnings, it plays no sound.
    /// </summary>
    public void SetMessageCantScrapThatItem()
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>无法回收该类型的物品</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>No se puede desguazar ese tipo de objeto</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Não é possível reciclar esse tipo de item</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }


    /// <summary>
    /// Car-looting result when nothing is found. It is followed by one method per item category
    /// found in a car; none takes arguments, and each emits a fixed sentence.
    /// </summary>
    public void SetMessageCarEmpty()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>没有可以搜刮的东西，改日再说吧</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Nada para saquear, intenta en la próxima</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Nada a saquear, talvez da próxima vez</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Melee-weapon find. Like the other car-find messages, it reports the category only and names
    /// no specific item.
    /// </summary>
    public void SetMessageFoundMeleeWeaponOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了一件近战武器</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Se encontró un arma cuerpo a cuerpo</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Uma arma branca foi encontrada</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Firearm find, same fixed-sentence pattern.
    /// </summary>
    public void SetMessageFoundFirearmnOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了一把枪械</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Un arma de fuego fue encontrada</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Uma arma de fogo foi encontrada</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Clothing find. The Spanish and Portuguese texts are fixed literals, so the wording is sent
    /// exactly as written.
    /// </summary>
    public void SetMessageFoundClothOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了一件实用的衣物</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Una ropa fue encontrado</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Uma roupa  foi encontrada</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Accessory find, same pattern as the other categories.
    /// </summary>
    public void SetMessageFoundAcessoryOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了一件饰品</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Se encontró un accesorio</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Um acessório foi encontrado</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Medical-item find, same pattern.
    /// </summary>
    public void SetMessageFoundMedicalOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了一件医疗用品</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Se encontró un objeto médico</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Um item médico foi encontrado</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Food find. It is the last of the per-category car messages.
    /// </summary>
    public void SetMessageFoundFoodOnCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>找到了食物</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>Comida fue encontrada</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>Comida foi encontrada</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Refusal ending of a recruitment offer. Its joining counterpart follows, and neither method
    /// changes group membership.
    /// </summary>
    public void SetMessageSurvivorRunOffLikeCrazy()
    {

        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>幸存者拒绝并离开了。</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El sobreviviente se negó y se fue.</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O sobrevivente se recusou e foi embora.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Acceptance ending of the recruitment offer. It takes no character and names nobody.
    /// </summary>
    public void SetMessageTheCharacterJoinYou()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>幸存者同意并加入了团队。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El sobreviviente aceptó y se unió al grupo.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O sobrevivente aceitou e se juntou ao grupo..</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// First of three car-opening outcomes: a clean open with the items taken, a failed open that
    /// sets off the alarm, and smashed windows that get the items but also trigger the alarm.
    /// </summary>
    public void SetMessageSuccessfulOpenCarAddItems()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>团队成功打开了车并得到了里面的物品。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El grupo abrió con éxito el automóvil y obtuvo los objetos.</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O grupo abriu o carro com sucesso e conseguiu os itens.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The failed open. The text reports both the failure and the alarm in one line, so no separate
    /// alarm message is needed for this outcome.
    /// </summary>
    public void SetMessageCouldNotOpenTheCar()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>团队没能打开车，而且还触发了报警器！成群的丧尸出现了</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>¡El grupo no pudo abrir el automóvil y se activó la alarma! Muchos zombis aparecieron</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O grupo não conseguiu abrir o carro e o alarme disparou! Muitos zumbis apareceram</color>";

        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// The smashed-window outcome. It combines success and alarm in one sentence rather than
    /// queueing two messages.
    /// </summary>
    public void SetMessageWindowsSmashCarItems()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#ffdb00>团队砸开车窗得到了里面的东西。但触发的报警器引来了许多丧尸！</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#ffdb00>El grupo rompió las ventanillas del automóvil y consiguió los objetos. ¡La alarma del auto disparo! Muchos zombis aparecieron</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#ffdb00>O grupo quebrou as janelas do carro e pegou os itens. O alarme do carro disparou! Muitos zumbis apareceram</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Turn-passing refusal shown while an event is open. It uses the warning color tag and plays
    /// no sound.
    /// </summary>
    public void SetMessagaDealWithEventFirst()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>事件中无法跳过回合。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>No puede pasar turno mientras está en el evento</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Não pode passar turno enquanto estiver no evento</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// General turn-passing refusal. It carries no reason, unlike the event-specific variant above.
    /// </summary>
    public void SetMessagaCantNextTurn()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>暂时无法跳过回合。</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>No puede pasar turno ahora.</color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Não pode passar turno por agora.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Ranged-attack refusal. It states both conditions, holding a firearm and being able to
    /// attack, in one sentence.
    /// </summary>
    public void SetMessageNoCharsWithFirearms()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>For a ranged attack, one survivor with a firearm and enabled to attack required</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>Para un ataque a distancia, se requiere un sobreviviente con un arma de fuego y habilitado para atacar.</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Para um ataque à distância, é necessário um sobrevivente com uma arma de fogo e habilitado para atacar.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Ammo refusal. It is the shortest warning and carries no counts or item names.
    /// </summary>
    public void SetMessageNotEnoughAmmo()
    {
        var textConsole = "";

        if (language == Language.Chinese)
        {
            textConsole = "<color=#FF0000FF>无弹药</color>";
        }

        if (language == Language.Spanish)
        {
            textConsole = "<color=#FF0000FF>Sin munición</color>";
        }

        if (language == Language.Portuguese)
        {
            textConsole = "<color=#FF0000FF>Sem munição</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }

    /// <summary>
    /// Builds its message in two passes. The first maps typeOfitem to a localized item phrase: 0
    /// melee weapon, 1 clothes, 2 accessory, 3 medical item, 4 resource, 5 food. The second wraps
    /// that phrase in a sentence. Any other value matches no case and has no default, so textitem
    /// stays empty and the sentence is still sent with an empty colored span.
    /// </summary>
    public void SetMessageZombieHadItem(int typeOfitem)
    {
        var textConsole = "";
        // Holds the item phrase from the first pass. Kept separate from textConsole so the color
        // tag can wrap just the item rather than the whole line.
        var textitem = "";

        if (language == Language.Chinese)
        {
            // Switches on the raw int, so callers must pass 0 to 5 for a phrase to appear.
            // Negative numbers or values above 5 fall through silently.
            switch (typeOfitem)
            {
                case 0:
                    textitem = "一把近战武器";
                    break;

                case 1:
                    textitem = "Clothes";
                    break;

                case 2:
                    textitem = "一件饰品";
                    break;

                case 3:
                    textitem = "一件医疗用品";
                    break;

                case 4:
                    textitem = "一份资源";
                    break;

                case 5:
                    textitem = "Food";
                    break;
            }
        }

        if (language == Language.Spanish)
        {
            // Each Spanish phrase carries its own article ("una", "un"), except "Comida", so the
            // sentence template adds none.
            switch (typeOfitem)
            {
                case 0:
                    textitem = "una Arma cuerpo a cuerpo";
                    break;

                case 1:
                    textitem = "una Ropa";
                    break;

                case 2:
                    textitem = "un Accesorio";
                    break;

                case 3:
                    textitem = "un objeto Médico";
                    break;

                case 4:
                    textitem = "un Recurso";
                    break;

                case 5:
                    textitem = "Comida";
                    break;
            }
        }

        if (language == Language.Portuguese)
        {
            // Portuguese follows the same 0 to 5 layout as Spanish. Changing a category's number
            // means changing it in all three switches.
            switch (typeOfitem)
            {
                case 0:
                    textitem = "uma Arma corpo a corpo";
                    break;

                case 1:
                    textitem = "uma Roupa";
                    break;

                case 2:
                    textitem = "um Acessório";
                    break;

                case 3:
                    textitem = "um item Médico";
                    break;

                case 4:
                    textitem = "um Recurso";
                    break;

                case 5:
                    textitem = "Comida";
                    break;
            }
        }


        // The second pass tests language again instead of sharing the first blocks. For Portuguese
        // and typeOfitem 3 the result is "Depois de matar os zumbis, os sobreviventes encontraram
        // <color=…>um item Médico</color>", where only the item phrase is colored.
        if (language == Language.Chinese)
        {
            textConsole = "幸存者们杀光丧尸后找到了<color=#ffdb00>" + textitem + "</color>";
        }
        if (language == Language.Spanish)
        {
            textConsole = "Después de matar a los zombies, los sobrevivientes encontraron <color=#ffdb00>" + textitem + " </color>";
        }
        if (language == Language.Portuguese)
        {
            textConsole = "Depois de matar os zumbis, os sobreviventes encontraram <color=#ffdb00>" + textitem + "</color>";
        }
        // When the language matched none of the three, both textitem and textConsole stay empty,
        // and the empty string is still queued.
        StartCoroutine(SetTextConsoleScrollCorrect(textConsole));
    }
}
