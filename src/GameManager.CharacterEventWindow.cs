using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Opens the event window for a character event (1, 2 or 3). It puts every choice button back
    /// into a neutral, clickable state, then writes the portrait and the localized prompt and
    /// option texts for that event. Any other event number still shows and resets the panel but
    /// writes no portrait or text.
    /// </summary>
    private void SetCharacterEventWindow(int eventNumber){
        // Both event fields get the same number, so code reading either one sees the event now on
        // screen.
        currentEventOnCharacter = eventNumber;

        currentEventNumber = eventNumber;
        // The panel is activated before its children are toggled, so the child layout below is
        // shown whatever state it was left in by the last event.
        EventPanel.SetActive(true);
        // Child 2 is the prompt text and children 4 to 6 are the three choice buttons. Child 1 and
        // child 7 are hidden for character events, so other event types that use them must turn
        // them back on themselves.
        EventPanel.transform.GetChild(0).gameObject.SetActive(true);
        EventPanel.transform.GetChild(1).gameObject.SetActive(false);
        EventPanel.transform.GetChild(2).gameObject.SetActive(true);
        EventPanel.transform.GetChild(7).gameObject.SetActive(false);
        // Sub-children 0 and 1 of each choice button are hidden so that nothing left over from a
        // previous event shows on a fresh set of choices.
        EventPanel.transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
        EventPanel.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
        EventPanel.transform.GetChild(6).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);

        // Every button is reset to the same dark grey background (40 of 255 per channel) and white
        // label below, so earlier highlights are cleared before event 1 may recolor the first
        // label.
        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(40f/255f, 40f/255f, 40f/255f);
        EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(40f/255f, 40f/255f, 40f/255f);
        EventPanel.transform.GetChild(6).GetComponent<Image>().color = new Color(40f/255f, 40f/255f, 40f/255f);

        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);

        // Raycast targets are turned back on so all three buttons take clicks again, even if an
        // earlier choice had switched them off.
        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
        EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
        EventPanel.transform.GetChild(6).GetComponent<Image>().raycastTarget = true;

        // The buttons are only activated after their colors and raycast flags are set, so they
        // never appear in a stale state.
        EventPanel.transform.GetChild(4).gameObject.SetActive(true);
        EventPanel.transform.GetChild(5).gameObject.SetActive(true);
        EventPanel.transform.GetChild(6).gameObject.SetActive(true);

        switch(eventNumber){
            case 1:
                // The portrait (child 3) copies the sprite of the currently selected character's
                // listing entry. currentSelectedCharacterIndex must be a valid index into
                // characterGroupListingList, or this line throws.
                EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                // Starts from a base of 5. A butcher perk anywhere in the group adds 2 and a
                // doctor adds 3, so the total is 5, 7, 8 or 10.
                int changesOfSurvive = 5;
                if(characterGroupInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone())
                    changesOfSurvive += 2;

                if(characterGroupInEvent.GetComponent<CharacterGroup>().HasDoctor())
                    changesOfSurvive += 3;

                UnityEngine.Random.Range(0, changesOfSurvive);
                // The value that picks the first option's label color rises as the total grows.
                // For example, 5 gives 1 - 2/5 = 0.6 and 7 gives about 0.714, which both fall in
                // the orange band below.
                float color = 1f - (2f / changesOfSurvive);

                // The three checks split the value into bands below 0.3, from 0.3 up to 0.8, and
                // 0.8 or more. Only the first option's label is recolored, and the others stay
                // white from the reset above.
                if(color < .3f) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f/255f, 0.9236001f, 19f/255f); //yellow
                if(color >= .3f && color < .8f) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f/255f, 0.5935637f, 19f/255f); //orange
                if(color >= .8f) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f/255f, 0.1907208f, 19f/255f); //red

                // Only Chinese, Spanish and Portuguese write texts. Any other language value falls
                // to default and leaves whatever prompt and option texts the panel already held.
                switch(language){
                    case Language.Chinese:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "我被咬了！靠！";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. 立马砍掉被咬的地方。"; //cut off limb
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. 不做处理"; //do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. 立马杀了！"; //kill this character
                        break;
                    case Language.Spanish:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Me han mordido! No!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Cortar inmediatamente el miembro mordido."; //cut off limb
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada."; //do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato."; //kill this character
                        break;
                    case Language.Portuguese:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "MORDERAM-ME! Droga!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Corte imediatamente o membro infetado.";//cut off limb
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";//do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";//kill this character
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                // Event 2 shows the same portrait as event 1 but has no color step, so all three
                // option labels stay white.
                EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                switch(language){
                    case Language.Chinese:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "感染已经扩散了，我觉得已经迟了。";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. 告别，这名角色会离开队伍。"; //goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. 不做处理"; //do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. 立马杀了！"; //kill this character
                        break;
                    case Language.Spanish:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "la infección se ha extendido, creo que es demasiado tarde.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Diga adiós, el personaje abandonará el grupo.";//goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada.";//do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato.";//kill this character
                        break;
                    case Language.Portuguese:
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "A infecção espalhou-se, acho que é tarde demais.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Hora da despedida, a personagem deixará o grupo.";//goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";//do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";//kill this character
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                // Event 3 offers the same three options as event 2, and only its prompt changes
                // with where the character was bitten.
                EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                switch(language){
                    case Language.Chinese:
                        // The prompt depends on the InfectedInTheTorso flag of the character at
                        // currentCharacterIndexInEvent in the event group, so that index and
                        // characterGroupInEvent must be set before this window is opened for event
                        // 3. A true flag picks the neck line and false picks the shoulder line.
                        if(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso)
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "怎么会这样，我的脖子被咬了，这帮吸血的狗杂种！";
                        else
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "啊，我的肩膀被咬了。";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. 告别，这名角色会离开队伍。"; //goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. 不做处理"; //do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. 立马杀了！"; //kill this character
                        break;
                    case Language.Spanish:
                        // This is the same torso check as the Chinese branch, so the flag must be
                        // ready no matter which language is active.
                        if(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso)
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, me han mordido en el cuello!";
                        else
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, me han mordido en el hombro.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Diga adiós, el personaje abandonará el grupo.";//goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada.";//do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato.";//kill this character
                        break;
                    case Language.Portuguese:
                        // Portuguese follows the same rule: neck text when the torso flag is set,
                        // shoulder text otherwise.
                        if(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso)
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh não, fui mordido(a) no pescoço. Porra os zombies tambem são vampiros!?!";
                        else
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh não, fui mordido(a) no ombro.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Hora da despedida, a personagem deixará o grupo.";//goodbye character leaves party
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";//do nothing
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";//kill this character
                        break;
                    default:
                        break;
                }
                break;
        }

    }

    /// <summary>
    /// Stores the NPC group tied to the current event. Nothing else is set here, so the caller
    /// decides when this reference is replaced or cleared.
    /// </summary>
    public void SetAuxNPCGroupInEvent(GameObject thisGroup){
        auxNPCGroupInEvent = thisGroup;
    }
}
