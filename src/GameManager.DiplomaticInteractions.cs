/*
 * Runs the diplomacy chat window of GameManager. A few private helpers enable or dim option
 * entries on DiplomaticChatPanel by child index, flash a "++" or "--" reputation marker with a
 * LeanTween fade, and close the chat panel or open the trade panel. The public string functions
 * each pick an NPC line for one situation and attitude (hostile, neutral or friendly) in Chinese,
 * Spanish or Portuguese. The option helpers each cover one block of children, either 9 to 13 or 14
 * to 18, so a caller sets the two blocks separately. Each message function returns an empty string
 * for any other language.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Raid-for-survivors layout of the option block at children 14 to 18. Only child 18 is drawn
    /// light grey and accepts clicks. Children 14 to 17 are dimmed and stop receiving pointer
    /// raycasts. Children 9 to 13 are left as they were. The indices depend on the sibling order
    /// under DiplomaticChatPanel, so inserting or reordering children there changes which entry
    /// each index hits.
    /// </summary>
    private void SetNPCRaidForSuvivorInteraction() {
        // 0.125 grey marks an entry as unavailable and 0.75 grey marks it as available. The
        // three-argument Color keeps alpha at 1, so dimmed entries stay visible.
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);

        // A dimmed Text would still take clicks if only its color changed, so raycastTarget is set
        // alongside every color to keep look and clickability in step.
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = true;
    }

    /// <summary>
    /// Same five children as the survivor layout, but child 16 is the single active entry instead
    /// of 18. The two methods overwrite the same block, so whichever runs last decides what the
    /// player can pick.
    /// </summary>
    private void SetNPCRaidForItemsInteraction() {
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);

        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = false;
    }

    /// <summary>
    /// Hostile layout for children 9 to 13. Child 9 is dimmed and unclickable, while 10 to 13 are
    /// light and clickable. Children 14 to 18 are not touched, so the raid block keeps whatever
    /// state it had.
    /// </summary>
    private void AllowPlayerHostileInteractions() {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = true;
    }

    /// <summary>
    /// Friendly layout. All five entries from 9 to 13 become light and clickable, which also
    /// restores child 9 after the hostile layout disabled it.
    /// </summary>
    private void AllowPlayerFriendlyInteractions() {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.75f, 0.75f, 0.75f);

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = true;
    }

    /// <summary>
    /// Shows "--" at the left marker spot. The color starts with alpha 0, so the marker is
    /// invisible at the moment it is activated. LeanTween.alphaText then raises alpha to 1 over 0.5
    /// seconds and ping-pongs back for three loops, so the player sees a dark red blink.
    /// </summary>
    private void SetBadReputation() {
        DiplomaticReputationAnimation.GetComponent<Text>().text = "--";
        DiplomaticReputationAnimation.GetComponent<Text>().color = new Color(0.5f, 0, 0, 0f);
        // SetGoodReputation uses x 245.1 and this method uses x 118.4, both on y 62.3, so the two
        // markers sit at different spots on one row. Both methods share a single object, so a
        // later call moves the marker and replaces its text and color.
        DiplomaticReputationAnimation.GetComponent<RectTransform>().anchoredPosition = new Vector2 (118.4f, 62.3f);
        // The object has to be active for the tween to show. Neither reputation method deactivates
        // it again after the tween.
        DiplomaticReputationAnimation.SetActive(true);
        LeanTween.alphaText(DiplomaticReputationAnimation.GetComponent<RectTransform>(), 1f, 0.5f).setLoopPingPong(3);
    }

    /// <summary>
    /// Mirror of SetBadReputation with "++", a cyan color and the right-hand position. It uses the
    /// same starting alpha of 0 and the same three ping-pong loops.
    /// </summary>
    private void SetGoodReputation() {
        DiplomaticReputationAnimation.GetComponent<Text>().text = "++";
        DiplomaticReputationAnimation.GetComponent<Text>().color = new Color(0, 0.75f, 0.75f, 0f);
        DiplomaticReputationAnimation.GetComponent<RectTransform>().anchoredPosition = new Vector2 (245.1f, 62.3f);
        DiplomaticReputationAnimation.SetActive(true);
        LeanTween.alphaText(DiplomaticReputationAnimation.GetComponent<RectTransform>(), 1f, 0.5f).setLoopPingPong(3);
    }

    /// <summary>
    /// Plays the click sound, then hides the chat panel. Only the active flag changes, so the
    /// option colors and click states set above are still in place when the panel is shown again.
    /// </summary>
    public void PressCloseDiplomaticChatPanel() {
        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);
    }

    /// <summary>
    /// Greeting from a hostile NPC. There are five variants per language.
    /// </summary>
    public string HostileInteractionToPlayerMessage() {
        // Random.Range with int arguments excludes the upper bound, so Sentence is 0 to 4,
        // matching the five cases. The index is drawn before any language check, so Sentence 3
        // gives "¡Muere muere muere!" in Spanish and "Morra morra morra!" in Portuguese.
        int Sentence = Random.Range(0, 5);
        // GetLanguage is called again for each if. At most one block matches, and every case
        // returns, so control never falls from one language's switch into the next.
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "Time to teach you a lesson.";
                case 1: return "受死吧！";
                case 2: return "去死吧，人渣！";
                case 3: return "死吧死吧死吧！";
                case 4: return "自己跑来送死！";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Es hora de darte una lección.";
                case 1: return "¡Prepárate para morir!";
                case 2: return "¡Muere escoria!";
                case 3: return "¡Muere muere muere!";
                case 4: return "¡Has venido a morir!";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Hora de ensinar uma lição.";
                case 1: return "Prepare-se para morrer!";
                case 2: return "Sua escória, morra!";
                case 3: return "Morra morra morra!";
                case 4: return "Você veio aqui para morrer!";
            }
        }
        // Reached only when the language is not Chinese, Spanish or Portuguese. Callers get an
        // empty string, not null.
        return "";
    }

    /// <summary>
    /// One fixed line per language with no random pick. The texts are the same as in
    /// NeutralInteractionWasRobbedByPlayer.
    /// </summary>
    public string HostileInteractionWasRobbedByPlayer() {
        if (GetLanguage() == Language.Chinese) {
            return "拿着东西滚吧，别回来了。";
        }
        if (GetLanguage() == Language.Spanish) {
            return "Toma eso y no vuelvas. Ahora vete.";
        }
        if (GetLanguage() == Language.Portuguese) {
            return "Pegue isso e não volte. Agora saia.";
        }
        return "";
    }

    public string HostileInteractionRejectedPlayerDemand() {
        // Three variants per language, so Sentence is 0, 1 or 2. For example, 2 yields the third
        // line of the selected language.
        int Sentence = Random.Range(0, 3);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "你真会说笑，去死吧！";
                case 1: return "你这笑话留着地下去说吧！死吧！";
                case 2: return "人渣，我们不会给你任何东西的！";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Eres gracioso, muere!";
                case 1: return "¡Cuenta ese chiste en el infierno! ¡Muere!";
                case 2: return "¡No nos exiges nada, escoria!";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Você é engraçado, morra!";
                case 1: return "Conte essas piadas no inferno! Morre!";
                case 2: return "Você não exige nada de nós, escória!";
            }
        }
        return "";
    }

    public string HostileInteractionAfterGoodOffer() {
        // Four variants, so the range is 0 to 3. Each language switch has cases 0 through 3, so
        // every drawn value returns a line.
        int Sentence = Random.Range(0, 4);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "行了，识相点别来烦我…";
                case 1: return "Sounds good, now get lost.";
                case 2: return "既然知道不如我们还不快滚，垃圾。";
                case 3: return "算你们识相，暂时饶了你们。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Muy bien, ahora muévete o si no ...";
                case 1: return "Suena bien, ahora vete.";
                case 2: return "Entonces reconoces nuestra superioridad, fuera de nuestra vista.";
                case 3: return "Eso te compra algum tiempo, fuera de nuestra vista.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Tudo bem, agora desaparece ou ...";
                case 1: return "Parece bom, agora va embora.";
                case 2: return "Então você reconhece nossa superioridade, fora da nossa vista, ratazana.";
                case 3: return "Isso te compra algum tempo, fora da nossa vista.";
            }
        }
        return "";
    }

    public string HostileInteractionAfterBadOffer() {
        // Two variants, so Sentence is 0 or 1. An upper bound larger than the case count would
        // make unmatched values fall through to the empty string.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence)
            {
                case 0: return "垃圾，还想把我们当猴耍，木材那么多，去死吧！";
                case 1: return "木头？没用的垃圾罢了，骗子去死吧！";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "¡Escoria, tomándonos como tontos, muere!";
                case 1: return "Esto no tiene valor! ¡Muere!";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Sua escória, acha que somos tolos, morra!";
                case 1: return "Isso não vale nada! Morra!";
            }
        }
        return "";
    }

    public string HostileInteractionRaidForSurvivorsMessage() {
        // Two variants. The second one puts an extra opening sentence in front of the same demand
        // the first one makes.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "站住！交出你们中的一人，我们就饶了其他人。";
                case 1: return "站住！看你们的样子像个好人，不过这个世界已经容不下好人了。交出你们中的一人，我们就饶了其他人。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "¡Detenganse! ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
                case 1: return "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Pare! Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
                case 1: return "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Dê-nos um dos seus e vamos deixar o resto de vocês viver!!";
            }
        }
        return "";
    }

    /// <summary>
    /// One fixed line per language. It opens with the same sentence as the longer survivor-raid
    /// variant and ends with a demand for supplies instead of a person.
    /// </summary>
    public string HostileInteractionRaidForItemsMessage() {
        if (GetLanguage() == Language.Chinese) {
            return "站住！看你们的样子像个好人，不过这个世界已经容不下好人了。把你们的身家财产全都交出来！";
        }
        if (GetLanguage() == Language.Spanish) {
            return "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Entregue sus suministros, todo!";
        }
        if (GetLanguage() == Language.Portuguese) {
            return "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Entregue seus suprimentos, tudo!";
        }
        return "";
    }

    /// <summary>
    /// Reply from a hostile NPC that does not attack. Two variants are drawn as 0 or 1.
    /// </summary>
    public string HostileInteractionNPCHostileButNotAgressive() {
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "不想惹事就赶紧滚。";
                case 1: return "垃圾，快滚。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Piérdete antes de que las cosas puedan empeorar.";
                case 1: return "Basura, fuera de nuestra vista.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Se perca antes que as coisas piorem.";
                case 1: return "Seus lixos, fora da nossa vista.";
            }
        }
        return "";
    }

    public string NeutralInteractionAfterGoodOffer() {
        // Two variants for a neutral NPC that accepts an offer. This is chosen the same way as the
        // hostile and friendly versions, with only the texts differing.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "谢了。";
                case 1: return "谢谢。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Muy bien, lo apreciamos.";
                case 1: return "Gracias por la oferta.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Tudo bem, nós apreciamos isso.";
                case 1: return "Obrigado pela oferta.";
            }
        }
        return "";
    }

    public string FriendlyInteractionAfterGoodOffer() {
        // Friendly thanks after a good offer. Sentence is 0 or 1, indexing the two cases of the
        // chosen language.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "谢谢，非常感谢。";
                case 1: return "我们会善加利用的，谢谢了，朋友。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Gracias, realmente lo apreciamos.";
                case 1: return "Le daremos un buen uso, gracias amigo.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Obrigado, nós realmente apreciamos isso.";
                case 1: return "Vamos colocar isso em bom uso, obrigado, amigo.";
            }
        }
        return "";
    }

    public string NeutralInteractionToPlayerMessage() {
        // Neutral greeting with five variants, so Sentence is 0 to 4. Case 4 in Portuguese, for
        // example, returns "Sim, seja rápido. Temos outros assuntos para resolver."
        int Sentence = Random.Range(0, 5);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "有什么事？";
                case 1: return "什么事？有话快说。";
                case 2: return "有什么事情吗？";
                case 3: return "需要帮忙吗？";
                case 4: return "有事就说，我们还有其他事要忙。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "¿Si, qué necesitas?";
                case 1: return "¿Qué deseas? Hazlo rápido.";
                case 2: return "¿Hay algo que necesites?";
                case 3: return "¿Podemos ayudarte?";
                case 4: return "Sí, hazlo rápido. Tenemos otros asuntos que atender.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Sim, o que você precisa?";
                case 1: return "O que você quer? Seja rápido.";
                case 2: return "Precisa de algo?";
                case 3: return "Podemos ajuda-lo?";
                case 4: return "Sim, seja rápido. Temos outros assuntos para resolver.";
            }
        }
        return "";
    }

    /// <summary>
    /// Fixed line for a neutral NPC the player robbed. There is no random pick, and it returns the
    /// same strings as the hostile version.
    /// </summary>
    public string NeutralInteractionWasRobbedByPlayer() {
        if (GetLanguage() == Language.Chinese) {
            return "拿着东西滚吧，别回来了。";
        }
        if (GetLanguage() == Language.Spanish) {
            return "Toma eso y no vuelvas. Ahora vete.";
        }
        if (GetLanguage() == Language.Portuguese) {
            return "Pegue isso e não volte. Agora saia.";
        }
        return "";
    }

    public string FriendlyInteractionWasRobbedByPlayer() {
        // Two variants for a friendly NPC the player robbed. Both lines end the friendly tone, in
        // contrast to the fixed hostile and neutral versions.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "我们本来拿你当朋友，结果你却毫无人性，你走吧。";
                case 1: return "拿着这东西走吧，这里以后不欢迎你，别来了。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Te teníamos como amigo, pero revelaste ser escoria. Ahora vete.";
                case 1: return "Toma eso y no vuelvas, ya no eres bienvenido aquí. Ahora vete.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Tínhamos você como amigo, mas você revelou ser escória. Agora saia.";
                case 1: return "Pegue isso e não volte, você não é mais bem-vindo aqui. Agora saia.";
            }
        }
        return "";
    }

    public string NeutralInteractionRejectedPlayerDemand() {
        // Neutral refusal of a player demand. Three variants, so Sentence is 0, 1 or 2.
        int Sentence = Random.Range(0, 3);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "白日做梦，你找错人了。";
                case 1: return "你真会开玩笑，但别做梦了。快走。";
                case 2: return "我们不欠你任何东西，你们走吧。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "De ninguna manera. Estás en la puerta equivocada.";
                case 1: return "Eres gracioso, pero no. Muévete.";
                case 2: return "No nos exiges nada. Ahora muévete.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "De jeito nenhum. Veio bater á porta errada.";
                case 1: return "Você é engraçado, mas não. Va embora.";
                case 2: return "Você não exige nada de nós.";
            }
        }
        return "";
    }

    public string FriendlyInteractionRejectedPlayerDemand() {
        // Friendly refusal of a demand. There are three variants, drawn exactly like the neutral
        // and hostile refusals, so a caller can swap among them by attitude.
        int Sentence = Random.Range(0, 3);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "朋友之间怎么能索要这样的东西，真让人伤心啊。";
                case 1: return "朋友，你们没有资格向我们索要东西。";
                case 2: return "你这样的请求太伤咱们之间的朋友情分了吧。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "Eso no es algo que le exiges a un amigo. Muy triste.";
                case 1: return "No nos exiges nada, amigo.";
                case 2: return "Pensé que éramos amigos, pero esa solicitud es patética.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Isso não é algo que você exige de um amigo. Tão triste.";
                case 1: return "Você não exige nada de nós, amigo.";
                case 2: return "Eu pensei que éramos amigos, mas esse pedido é patético.";
            }
        }
        return "";
    }

    public string NeutralInteractionToPlayerMessageNoDialog() {
        // Neutral NPC that declines to talk. Two variants, so Sentence is 0 or 1, and any other
        // language returns the empty string.
        int Sentence = Random.Range(0, 2);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "我们现在不想和你说话。";
                case 1: return "现在跟你没什么好聊的。";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "No nos sentimos cómodos para hablar con usted en este momento.";
                case 1: return "No tenemos nada que hablar en este momento.";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Não nos sentimos à vontade para conversar com você agora.";
                case 1: return "Não temos nada para conversar agora.";
            }
        }
        return "";
    }

    public string FriendlyInteractionToPlayerMessage() {
        // Friendly greeting with five variants, so Sentence is 0 to 4. Every language block lists
        // the same five case labels.
        int Sentence = Random.Range(0, 5);
        if (GetLanguage() == Language.Chinese) {
            switch (Sentence) {
                case 0: return "嗨，朋友，有什么事吗？";
                case 1: return "你好，有什么事吗？";
                case 2: return "有了你们，我们不再孤单了。有什么需要帮忙的吗？";
                case 3: return "你好，朋友，有什么事吗？";
                case 4: return "朋友，有什么我们能帮到的吗？";
            }
        }
        if (GetLanguage() == Language.Spanish)
        {
            switch (Sentence)
            {
                case 0: return "¿Hola amigo, ¿que necesitas?";
                case 1: return "¿Hola que tienes en mente hoy?";
                case 2: return "Ya no estamos solos, te tenemos a ti. ¿Cómo podemos ayudar?";
                case 3: return "Hola amigo, ¿qué podemos hacer por ti?";
                case 4: return "Amigo, ¿cómo podemos ayudar?";
            }
        }
        if (GetLanguage() == Language.Portuguese)
        {
            switch (Sentence)
            {
                case 0: return "Olá amigo, o que você precisa?";
                case 1: return "Olá, o que você tem em mente?";
                case 2: return "Não estamos mais sozinhos, temos você. Como podemos ajudar?";
                case 3: return "Olá amigo, o que podemos fazer por você?";
                case 4: return "Amigo, como podemos ajudar?";
            }
        }
        return "";
    }

    /// <summary>
    /// Activates the trade panel first and then calls RefreshDiplomaticTradePanel, so the refresh
    /// runs on every opening, after the panel is already active. Unlike the close handler, no click
    /// sound is played here.
    /// </summary>
    public void OpenTradesPanel() {
        DiplomaticTradePanel.SetActive(true);
        RefreshDiplomaticTradePanel();
    }
}
