public partial class GameManager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Builds a notice that the character fell back to melee for lack of ammunition, and sends it
    /// to the console. Every message method below follows the same pattern. It starts a as an empty
    /// string, overwrites it in the branch that matches the language field, then hands it to
    /// SetTextConsoleScrollCorrect through StartCoroutine. The checks are separate ifs rather than
    /// else-if, but language holds one value, so at most one assignment runs.
    /// </summary>
    public void SetMessageCharacterHadNoAmmoMadeMelee(CharacterStats thisCharacter) {
        // Because a starts empty, a language value other than Chinese, Spanish or Portuguese
        // matches no branch, and the empty string is still passed to the coroutine below. The same
        // holds for every method that follows.
        string a = "";
        if (language == Language.Chinese) {
            // Here the whole sentence, name included, sits inside one colour tag, unlike most
            // messages below, where only the name is tagged. Reading thisCharacter.CharacterName
            // throws a NullReferenceException if thisCharacter is null. A null name on a real
            // character simply concatenates as nothing.
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "没有弹药，于是只能近身肉搏。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + " no tenía munición, hizo un ataque cuerpo a cuerpo.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + " não tinha munição, fez um ataque corpo-a-corpo.</color>";
        }
        // StartCoroutine runs the iterator returned by SetTextConsoleScrollCorrect up to its first
        // yield at once, then resumes it on later frames. This method therefore returns without
        // waiting for the text to finish, and each message sent in the same frame gets its own
        // running coroutine.
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that the character saw a zombie and slipped past it. The closing colour tag comes
    /// straight after the name, so only the name is tinted and the rest of the sentence keeps the
    /// console's default style.
    /// </summary>
    public void SetMessageExploringEventSneakZombie(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>看到了丧尸，但决定悄悄绕开它。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> vio un zombie pero decidió escabullirse.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> viu um zumbi, mas decidiu fugir dele.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports a chosen fight with a zombie and the health it cost. damTaken is concatenated as an
    /// int, so it is printed through int.ToString. For example, damTaken = 3 with language Spanish
    /// gives "... decidió matarlo, perdió &lt;color=#FF0000&gt;3&lt;/color&gt; de Salud." No sign
    /// is added, so the number reads as a loss only when it is not negative.
    /// </summary>
    public void SetMessageExploringEventKillZombie(int damTaken, CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            // The damage figure gets its own red colour tag, separate from the name's tag. The two
            // are styled independently, and each opening tag is closed before the next opens.
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>看到丧尸起了杀心，结果因此损失了<color=#FF0000>" + damTaken + "</color>生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> vio un zombie y decidió matarlo, perdió <color=#FF0000>" + damTaken + "</color> de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> viu um zumbi e decidiu matá-lo, perdeu <color=#FF0000>" + damTaken + "</color> de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Cheap-soda event message. It takes only the character, so no number appears in any of the
    /// three strings.
    /// </summary>
    public void SetMessageExploringEventsSipCheapSoda(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>尝了口未开封的廉价罐装苏打水。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una lata cerrada de refresco barato.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma lata fechada de refrigerante barato.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Premium-soda event message. The restored health is written into each string as a literal 1
    /// inside a green tag rather than taken from a parameter, so the displayed figure changes only
    /// if these strings are edited.
    /// </summary>
    public void SetMessageExploringEventsSipPremiumSoda(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>尝了口未开封的廉价罐装苏打水，恢复了<color=#00FF00>1</color>生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una lata cerrada de una gaseosa premium, restauró <color=#00FF00>1</color> de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma lata fechada de refrigerante premium, restaurou <color=#00FF00>1</color> de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Wine event message. The +1 morale is literal text with no colour tag around it, unlike the
    /// coloured health figures in the zombie and soda messages.
    /// </summary>
    public void SetMessageExploringEventsSipWine(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>喝了口未开封的酒，+1士气。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una botella de vino cerrada, ganó +1 Moral.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma garrafa fechada de vinho, ganhou +1 Moral.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Chocolate-bar event message. The morale gain of 3 is literal text in each language, so no
    /// value from the game state reaches this string.
    /// </summary>
    public void SetMessageExploringEventChocolateBar(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>找到了一条巧克力棒，真美味啊，士气提高3。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> encontró una barra de chocolate, deliciosa, 3+ moral.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> encontrou uma barra de chocolate, deliciosa, 3+ moral";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Closet-ambush message, the only method here that branches on the character as well as on the
    /// language. GetIsFemale picks which set of three strings, with its pronoun, is used, and the
    /// language checks then pick one string within that set. The sentence opens with the ambush
    /// rather than the name, so these strings do not begin with a colour tag.
    /// </summary>
    public void SetMessageExploringEventsOpenCloset(int damTaken, CharacterStats thisCharacter) {
        string a = "";
        // This check runs before any language check, and exactly one of its two blocks runs.
        // Within either block the same rule applies: an unmatched language leaves a empty.
        if (thisCharacter.GetIsFemale()) {
            if (language == Language.Chinese) {
                a = "橱柜里突然出现的丧尸吓了<color=#ffdb00>" + thisCharacter.CharacterName + "</color>一跳，不过她成功杀了丧尸，损失了<color=#FF0000>" + damTaken + "</color>生命值。";
            }
            if (language == Language.Spanish) {
                // Same shape as the Chinese line: the name is tinted and the damage figure is in a
                // red tag. With damTaken = 4 the ending reads "perdió <color=#FF0000>4</color> de
                // Salud."
                a = "Al abrir un armario, un zombi sorprendió a <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, pero ella logró matarlo, perdió <color=#FF0000>" + damTaken + "</color> de Salud.";
            }
            if (language == Language.Portuguese) {
                a = "Ao abrir um armário, um zumbi surpreendeu <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, mas ela conseguiu matá-lo, perdeu <color=#FF0000>" + damTaken + "</color> de Vida.";
            }
        }
        else {
            if (language == Language.Chinese) {
                a = "橱柜里突然出现的丧尸吓了<color=#ffdb00>" + thisCharacter.CharacterName + "</color>，不过他成功杀了丧尸，损失了<color=#FF0000>" + damTaken + "</color>生命值。";
            }
            if (language == Language.Spanish) {
                a = "Al abrir un armario, un zombi sorprendió a <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, pero elle logró matarlo, perdió <color=#FF0000>" + damTaken + "</color> de Salud.";
            }
            if (language == Language.Portuguese) {
                a = "Ao abrir um armário, um zumbi surpreendeu <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, mas ele conseguiu matá-lo, perdeu <color=#FF0000>" + damTaken + "</color> de Vida.";
            }
        }
        // A single send after both branches, so both pronoun variants share one output path and
        // one coroutine start.
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Success notice for the run-and-retrieve action. It carries only the coloured name and no
    /// item details.
    /// </summary>
    public void SetMessageRunAndRetrieveItemSuccessful(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>成功取回了东西。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> recuperó el objeto con éxito.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> recuperou o item com sucesso.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Takes no character. The psychologist is named as fixed text inside the colour tag, so the
    /// message does not say which group member holds that role or by how much morale was spared.
    /// </summary>
    public void SetMessagePsyChologistIntervene() {
        string a = "";
        if (language == Language.Chinese) {
            a = "多亏了<color=#ffdb00>心理学家</color>，士气受到的影响降低了。";
        }
        if (language == Language.Spanish) {
            a = "Gracias al <color=#ffdb00>psicólogo</color> presente en el grupo, el impacto moral disminuyó.";
        }
        if (language == Language.Portuguese) {
            a = "Graças ao <color=#ffdb00>psicólogo</color> presente no grupo, o impacto moral diminuiu.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Failed retrieval with damage. damageTaken is concatenated with no colour tag, unlike the
    /// zombie and closet messages, so the number shows in the default style. The parameter order is
    /// character first, then damage, which is the reverse of SetMessageExploringEventKillZombie and
    /// SetMessageExploringEventsOpenCloset.
    /// </summary>
    public void SetMessageRunFailedZombiesDidDamage(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>不仅没能取回东西，还损失了" + damageTaken + "生命值。";
        }
        if (language == Language.Spanish) {
            // With damageTaken = 2, this gives "<color=#ffdb00>Name</color> no pudo recuperar el
            // objeto. Perdió 2 de Salud."
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo recuperar el objeto. Perdió " + damageTaken + " de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não conseguiu recuperar o item. Perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// First of several parameterless rescue outcomes. Each wraps its whole sentence in one colour
    /// tag and speaks to the player's group rather than to a named character. This one reports that
    /// the rescued survivor joins.
    /// </summary>
    public void SetMessageSurvivorRescuedZombiesKilledJoin() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你们杀光了所有丧尸，获救的幸存者对此表示感谢并决定加入你们。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Has logrado matar a todos los zombies. El sobreviviente agradeció la ayuda y decidió unirse al grupo.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você conseguiu matar todos os zumbis. O sobrevivente apreciou a ajuda e decidiu se juntar a você.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Rescue outcome in which the survivor gives a reward. None of the strings names the item or a
    /// quantity.
    /// </summary>
    public void SetMessageSurvivorRescuedZombiesKilledItem() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你们杀光了所有丧尸，获救的幸存者对此表示感谢并送出了谢礼。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Has logrado matar a todos los zombies. El sobreviviente agradeció la ayuda y te recompensó con un objeto.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você conseguiu matar todos os zumbis. O sobrevivente apreciou a ajuda e recompensou-o com um item.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Rescue outcome in which the zombies were killed but the survivor left. The text mentions no
    /// reward or join.
    /// </summary>
    public void SetMessageSurvivorsKilledZombiesSurvivorFleed() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你们杀光了所有丧尸，但那名幸存者却趁机溜了。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Aunque mataste a todos los zombies, el sobreviviente aprovechó la oportunidad y escapó.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Embora você tenha matado todos os zumbis, o sobrevivente aproveitou uma abertura e fugiu.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Outcome of luring zombies away, where the survivor then joins. Like the other outcome
    /// messages, it only reports text and takes no survivor or group argument.
    /// </summary>
    public void SetMessageZombiesAttractedElsewhereJoin() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你成功引走了大量丧尸，逃出生天的幸存者对此表示感谢并决定加入你们。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Usted consiguió distraer zombis suficientes para que el sobreviviente escapara. El sobreviviente decidió unirse al grupo.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você conseguiu distrair zumbis suficientes para o sobrevivente escapar.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Lure-away outcome where the survivor rewards the group with an item. No item or quantity is
    /// named.
    /// </summary>
    public void SetMessageZombiesAttractedElsewhereItem() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你成功引走了大量丧尸，逃出生天的幸存者对此表示感谢并送出了谢礼。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Usted consiguió distraer zombis suficientes para que el sobreviviente escapara. El sobreviviente agradeció la ayuda y te recompensó con un objeto.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você conseguiu distrair zumbis suficientes para o sobrevivente escapar. O sobrevivente apreciou a ajuda e recompensou-o com um item.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Failed lure outcome, in which the survivor is lost. The text is fixed and takes no
    /// arguments.
    /// </summary>
    public void SetMessageZombiesFailedToBeAttractedSurvivorFleed() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你的调虎离山之计效果平平，幸存者心慌之下不小心失足了，沦为了丧尸的午餐。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>No lograste distraer a suficientes zombis para que el sobreviviente escapara. El sobreviviente entró en pánico, resbaló y se convirtió en un almuerzo zombie.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você não conseguiu distrair zumbis suficientes para o sobrevivente escapar. O sobrevivente entrou em pânico, escorregou e virou almoço de zumbi.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Inventory-full warning. The colour is written in the eight-digit RRGGBBAA form that Unity
    /// rich text accepts, with FF as the last pair for full opacity. The same form is used by the
    /// four crafting-requirement messages that follow.
    /// </summary>
    public void SetMessageNoMoreSlotsAvailable() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#FF0000FF>无空栏</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#FF0000FF>No hay espacios disponibles</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#FF0000FF>Não há slots disponíveis</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// First of four crafting-requirement messages. Each names one required skill as fixed text and
    /// takes no character, so the console does not say who tried to craft or what.
    /// </summary>
    public void SetMessageCharacterRequiresGunExpertSkillToCraft() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#FF0000FF>需要枪械专家特性</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#FF0000FF>Requiere la habilidad Experto en Armas de Fogo</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#FF0000FF>Requer a habilidade Especialista em Armas de Fogo</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Crafting-requirement message for the chemist skill, with the same fixed form and the same
    /// eight-digit colour code as the other three.
    /// </summary>
    public void SetMessageCharacterRequiresChemistExpertSkillToCraft() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#FF0000FF>需要化学专家特性</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#FF0000FF>Requiere la habilidad Experto en Quimicos</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#FF0000FF>Requer a habilidade Especialista Químico</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Crafting-requirement message for the virologist skill. Only the skill name in the text
    /// differs from its neighbours.
    /// </summary>
    public void SetMessageCharacterRequiresVirulogistToCraft() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#FF0000FF>需要病毒专家特定</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#FF0000FF>Requiere la habilidad Virólogo Experto</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#FF0000FF>Requer a habilidade Especialista em Virologia</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Crafting-requirement message for the munitions skill, the last of the four with this layout.
    /// </summary>
    public void SetMessageCharacterRequiresMunitionsExpertSkillToCraft() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#FF0000FF>需要弹药专家特性</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#FF0000FF>Requiere la habilidad Experto en Municiones</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#FF0000FF>Requer a habilidade Especialista em Munições</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Harvest notice. It takes no count or crop type, so the text does not vary with how much food
    /// was produced.
    /// </summary>
    public void SetMessageFarmProducedFood() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>已收获农作物</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Cultivos cosechados</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Cultivos colhidos</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Tells the player that the character could not make a doctor bag because the inventory was
    /// full. Only the name is coloured, and the reason is part of the fixed sentence.
    /// </summary>
    public void SetMessageDoctorCouldNotCreateBag(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>无法制作医疗包，背包已满";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo crear una Bolsa de Médico, inventario lleno";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não pode criar uma Bolsa de Médico, inventário cheio";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Tells the player that the given character has nothing left to explore. The name is tinted
    /// and the rest of the sentence uses the default style.
    /// </summary>
    public void SetMessageCharacterAlreadyExplored(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>已经没有可探索的内容";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no tiene nada más que explorar";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não tem mais nada a explorar";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Success counterpart to SetMessageDoctorCouldNotCreateBag. It reports one bag: the Chinese
    /// string writes the count as a literal 1, and the Spanish and Portuguese strings use the
    /// singular article.
    /// </summary>
    public void SetMessageDoctorCreatedBag(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>制作了1个医疗包";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> creó una Bolsa de Médico";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> criou uma Bolsa de Médico";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// First of the survivor escape and fight outcomes. It reports a clean escape and takes no
    /// damage figure.
    /// </summary>
    public void SetMessageSurvivorEscapedSuccessful(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>成功逃跑了。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapó con éxito.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapou com sucesso.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that the character died while escaping. The text carries the coloured name and a
    /// fixed sentence.
    /// </summary>
    public void SetMessageSurvivorTookDamageWhileTryingToEscapeAndDied(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>死在了逃跑路上。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió intentando escapar.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu enquanto tentava escapar.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Escape with damage. damageTaken is printed plainly, with no colour tag. For example,
    /// damageTaken = 5 with language Portuguese gives "&lt;color=#ffdb00&gt;Name&lt;/color&gt;
    /// escapou mas perdeu 5 de Vida."
    /// </summary>
    public void SetMessageSurvivorTookDamageWhileTryingToEscape(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>虽然逃跑了，但损失了" + damageTaken + "生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapó pero perdió " + damageTaken + " de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapou mas perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Fight outcome in which every zombie was killed and no damage is reported. It takes only the
    /// character.
    /// </summary>
    public void SetMessageSurvivorKilledAllTheZombiesNoDamage(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>毫发无损的杀光了所有丧尸。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> mató a todos los zombies sin recibir daño.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> matou todos os zumbis.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Fight outcome in which the character died. The sentence is fixed apart from the coloured
    /// name.
    /// </summary>
    public void SetMessageSurvivorDiedFightingZombies(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>在与丧尸的战斗中死去了。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió luchando contra los zombies.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu lutando contra os zumbis.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Fight outcome in which every zombie was killed at a cost. damageTaken is concatenated
    /// plainly. With damageTaken = 1 the Chinese string reads "...但损失了1生命值。", with no space around
    /// the number.
    /// </summary>
    public void SetMessageSurvivorKilledAllZombies(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>虽然杀光了丧尸，但损失了" + damageTaken + "生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> mató a todos los zombies pero perdió " + damageTaken + " de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> matou todos os zumbis mas perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// First of the trap outcomes: the character disabled the trap. It takes only the character.
    /// </summary>
    public void SetMessageSurvivorSuccessfulDisableTrap(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>成功解除了陷阱。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> deshabilitó la trampa.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> conseguiu desativar a armadilha.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Trap outcome in which disarming failed and the character was hurt. The damage number appears
    /// uncoloured between fixed text, in the same way as the escape messages.
    /// </summary>
    public void SetMessageSurvivorFailedDisableTrapGrenadeExplode(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>没能解除陷阱，因此损失了" + damageTaken + "生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo deshabilitar la trampa, perdió " + damageTaken + " de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não conseguiu desativar a armadilha, perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Trap outcome in which the character ran clear before the explosion. No damage is reported.
    /// </summary>
    public void SetMessageSurvivorSuccessfulRunBeforeTrapExploded(CharacterStats thisCharacter) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>在陷阱爆炸前逃掉了。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> corrió antes de que la trampa explotara.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> correu antes da armadilha explodir.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Trap outcome in which the character was too slow and took damage. With damageTaken = 6 the
    /// Spanish string ends "la trampa explotó, perdió 6 de Salud."
    /// </summary>
    public void SetMessageSurvivorFailedToOutRunGrenadeExplode(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>速度太慢，受到了爆炸的波及，因此损失了" + damageTaken + "生命值。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no fue lo suficientemente rápido, la trampa explotó, perdió " + damageTaken + " de Salud.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não foi rápido o suficiente, a armadilha explodiu, perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Trap outcome in which the character died in the explosion. The sentence is fixed apart from
    /// the coloured name.
    /// </summary>
    public void SetMessageSurvivorDiedInTheTrap(CharacterStats thisCharacter, int damageTaken) {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color>因陷阱爆炸而亡。";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió con la explosión de la trampa.";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu com a explosão da armadilha.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Warns that only the medic may use a doctor bag. Its colour code differs from the other
    /// warnings, and it takes no character, so the text does not name who tried.
    /// </summary>
    public void SetMessageOnlyMedicCanConsume() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ff0002>只有医师能使用医疗包</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ff0002>Solo el Médico pude consumir la Bolsa de Doctor</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ff0002>Só o Médico pode consumir a Bolsa de Médico</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that a survivor joined the group. It takes no arguments, so the survivor is not
    /// named.
    /// </summary>
    public void SetMessageSurvivorJoinedGroup() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>幸存者加入了团队。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>El sobreviviente se unió al grupo.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>O sobrevivente juntou-se ao grupo.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that a survivor handed items over without a fight. No item list appears in the text.
    /// </summary>
    public void SetMessageSurvivorSurrenderedItems() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>幸存者交出了东西。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>El sobreviviente entregó los artículos.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>O sobrevivente entregou os itens.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that a survivor surrendered items after a fight that hurt the group. It takes no
    /// damage figure or names, so it does not say who was hurt or by how much.
    /// </summary>
    public void SetMessageSurvivorFoughtForItems() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>幸存者不肯轻易交出东西，一番战斗让你的成员受到了些伤害。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>El sobreviviente entregó los artículos, pero no sin una pelea. Algunos de tus sobrevivientes sufrieron algún daño.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>O sobrevivente entregou os itens, mas não sem luta. Alguns de seus sobreviventes sofreram algum dano.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports a failed attempt at the police armory that set off the alarm. The whole sentence is
    /// in one colour tag and takes no arguments.
    /// </summary>
    public void SetMessageCouldNotOpenCopArmory() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>不仅没能打开军械库，而且还触发了警报。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>No se pudo abrir el arsenal, se activó la alarma.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Não foi possível abrir o arsenal, o alarme foi acionado.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Success counterpart to SetMessageCouldNotOpenCopArmory. Like that method, it is fixed text
    /// in a single colour tag.
    /// </summary>
    public void SetMessageSuccessfulOpenCopArmory() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你们成功打开了警局军械库。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Has abierto con éxito la armería de la policía.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você conseguiu abrir o arsenal da polícia.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that an encampment was looted. No loot is listed, and the text is the same whatever
    /// was taken.
    /// </summary>
    public void SetMessageRaidedEnemyEncampment() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>你将营地搜刮一空。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Has saqueado el campamento.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Você saqueou o acampamento.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that there was nothing to loot. Like SetMessageRaidedEnemyEncampment, it is fixed
    /// text in a single colour tag.
    /// </summary>
    public void SetMessageNothingToRaid() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>没有能搜刮的东西。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Nada que saquear.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Nada para saquear.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Reports that a strange frequency was picked up while the radio was used to call the
    /// military. It takes no arguments.
    /// </summary>
    public void SetMessageRadioStrangeRadioBurst() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>使用无线电联络军方的时候发现了内容奇怪的通讯波段。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Al usar la radio para contactar lois militares, se emitió una frecuencia extraña.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Ao usar o rádio para contatar os militares, uma frequência estranha foi transmitida.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Tells the player to wait for the military to make contact. The sentence is fixed and no
    /// timing value is shown.
    /// </summary>
    public void SetMessageWaitForMillitaryToContact() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>等待军方联系你们。</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Espera hasta que los militares te contactem.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Espere até os militares entrem em contato com você.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
    /// <summary>
    /// Short availability notice for the military option. Each language branch assigns one word
    /// inside the colour tag before the usual coroutine send.
    /// </summary>
    public void SetMessageMilitaryUnnavailable() {
        string a = "";
        if (language == Language.Chinese) {
            a = "<color=#ffdb00>Unavailable.</color>";
        }
        if (language == Language.Spanish) {
            a = "<color=#ffdb00>Indisponible.</color>";
        }
        if (language == Language.Portuguese) {
            a = "<color=#ffdb00>Indisponível.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(a));
    }
}
