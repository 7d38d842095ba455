/*
 * Fills in and opens the shared event dialog for one numbered event. SetGameEvent records the
 * active group, member and event number, resets the panel's children to a default three-option
 * layout, and rolls a stranger portrait. A single if/else chain over the event number then
 * rewrites titles, dialogue, option labels, the picture and which options can be used. Survivor
 * events use the title, dialogue and portrait children, while narrative events hide them and write
 * one body text instead. An option is made unavailable by darkening it and turning off its raycast
 * target, based on the group's items, stats, professions or inventory space, and some branches
 * also play a sound or spawn a boss.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Runtime.CompilerServices;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Callers pass the event id, the map object that carries a CharacterGroup, and the position of
	/// the involved member in that group's character list. Event numbers with no branch below (for
	/// example 1, 25 or 29) still open the panel with the default layout and the rolled portrait,
	/// but no text is changed. A null thisCharacter fails at the first GetComponent call, before
	/// the panel is shown.
	/// </summary>
	public void SetGameEvent(int eventNumber, GameObject thisCharacter, int characterNumberInvolved){

		// Stores the member's list position in a field, so the index is still known after this
		// call returns. Nothing in this method reads it back; branches that need the member index
		// the list again with the parameter.
		survivorNumberInEvent = characterNumberInvolved;
		
		// Both event fields receive the same number, and they are written before any panel work.
		// If a later step throws, they already hold the new event.
		currentEventNumber = eventNumber;
		currentEventOnCharacter = eventNumber;
		
		// The group object is kept in a field as well. Events 5 and 232 read auxCharacterInEvent
		// further down instead of the parameter, so this assignment has to stay ahead of the
		// branch chain.
		auxCharacterInEvent = thisCharacter;

		// Looks up the involved member's stats by list position. A characterNumberInvolved outside
		// the list's range makes the indexer throw here, before the panel is activated, so callers
		// must pass a valid position. Event 8 uses this field for its intelligence reading rather
		// than indexing the list again.
		auxCharacterStats = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved];

		// The same panel object serves every event, so every child that some branch hides, shows
		// or recolours is put back into a known state here. For example, event 19 turns off child
		// 0 and turns on child 7. Without this reset, the next survivor event would open with that
		// narrative layout still in place.
		EventPanel.SetActive (true);
		// Child 0 is on in the default layout and is switched off only by the narrative branches,
		// together with children 1 and 2.
		EventPanel.transform.GetChild (0).gameObject.SetActive (true);
		// The title child starts hidden on every call. Most survivor branches turn it back on with
		// their own text, while narrative branches leave it off and an unmatched event number
		// keeps it off.
		EventPanel.transform.GetChild (1).gameObject.SetActive (false);
		// Child 2 holds the spoken line in survivor events. It starts visible, and only narrative
		// branches switch it off.
		EventPanel.transform.GetChild (2).gameObject.SetActive (true);
		// Child 7 is the single body text used by the narrative layout. It starts hidden, and only
		// the branches that switch to that layout turn it on.
		EventPanel.transform.GetChild (7).gameObject.SetActive (false);

		// Each option button (children 4, 5 and 6) has two sub-children at positions 0 and 1 that
		// are hidden on every call. No branch below turns them back on.
		EventPanel.transform.GetChild (4).GetChild (0).gameObject.SetActive (false);
		EventPanel.transform.GetChild (4).GetChild (1).gameObject.SetActive (false);
		EventPanel.transform.GetChild (5).GetChild (0).gameObject.SetActive (false);
		EventPanel.transform.GetChild (5).GetChild (1).gameObject.SetActive (false);
		EventPanel.transform.GetChild (6).GetChild (0).gameObject.SetActive (false);
		EventPanel.transform.GetChild (6).GetChild (1).gameObject.SetActive (false);

		// Normal option background: all three buttons get the same grey of 40/255 per channel.
		// Disabled buttons later get the darker 24/255, so this reset is what restores a darkened
		// button for the next event.
		EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(40.0f/255.0f, 40.0f/255.0f, 40.0f/255.0f);
		EventPanel.transform.GetChild (5).GetComponent<Image> ().color = new Color(40.0f/255.0f, 40.0f/255.0f, 40.0f/255.0f);
		EventPanel.transform.GetChild (6).GetComponent<Image> ().color = new Color(40.0f/255.0f, 40.0f/255.0f, 40.0f/255.0f);

		// Option labels go back to white. A disabled label uses 66/255 grey, and events 6 and 8
		// tint the first label by risk. Either colour would otherwise carry over into the next
		// event shown on this panel.
		EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);
		EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().color = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);
		EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().color = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);

		// Turning raycastTarget back on lets each button's Image receive pointer clicks again.
		// Branches that make an option unavailable set it to false together with the darker
		// colours, so the button both looks and behaves disabled.
		EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = true;
		EventPanel.transform.GetChild (5).GetComponent<Image> ().raycastTarget = true;
		EventPanel.transform.GetChild (6).GetComponent<Image> ().raycastTarget = true;

		// All three options start active. Branches with fewer choices hide child 5, child 6 or
		// both afterwards, so this order (enable here, hide later) decides how many options the
		// player finally sees.
		EventPanel.transform.GetChild (4).gameObject.SetActive (true);
		EventPanel.transform.GetChild (5).gameObject.SetActive (true);
		EventPanel.transform.GetChild (6).gameObject.SetActive (true);

		// A candidate ID is rolled for every event before the branch. This is how the recruit and
		// rescue events (4–7, 13, 16, 21) get a stranger to show. Events about one of the player's
		// own members overwrite it with that member's ID. Narrative and group-encounter events
		// replace the picture with a fixed sprite instead.
		survivorID_Found = GeneratePossiblePlayerCharacterID ();

		// Puts the portrait for the rolled ID into child 3, the shared picture slot. Later
		// branches that need another picture assign child 3's sprite again after this call, so
		// their choice wins.
		SetCorrectPortrait (survivorID_Found, EventPanel.transform.GetChild (3).gameObject);
				
		// Event 4: a lone survivor asks to join. The three options are recruit, refuse, or kill
		// and search for items. None of them is disabled here, whatever the group's state.
		if (eventNumber == 4) {
				
			// Brings back the title that the default layout hid.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);

			// Only Chinese, Spanish and Portuguese have text here. With any other language value,
			// the title, dialogue and labels keep whatever text they held before this call.
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你找到了一名幸存者";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我的朋友全都死了，只剩我一个人了，我能加入你们吗？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 同意请求。队伍增加1名角色。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 拒绝。";
				// The rolled ID picks the pronoun in the kill option: IDs under 16 take 他 and the
				// rest 她. The title, dialogue and first two options are the same for both.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了他，或许能捞到有用的东西。";
				} else {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了她，或许能捞到有用的东西。";
				}
			}
			if (language == Language.Spanish) {
				// Spanish repeats the whole set in both arms. Only the dialogue (solo/sola) and
				// the kill option (Mátalo/Mátala) differ between IDs under 16 and the rest.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado un único sobreviviente";
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estoy solo, mis amigos están todos muertos. ¿Puedo unirme a ustedes?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Acepta la oferta. Agrega 1 personaje al grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rechazar la oferta.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátalo y verifica si tiene algún item.";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado un único sobreviviente";
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estoy sola, mis amigos están todos muertos. ¿Puedo unirme a ustedes?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Acepta la oferta. Agrega 1 personaje al grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rechazar la oferta.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátala y verifica si tiene algún item.";
				}
			}

			if (language == Language.Portuguese) {
				// Portuguese follows the Spanish layout: the dialogue (sozinho/sozinha) and the
				// kill option (Mate-o/Mate-a) follow the ID split, while the title and the first
				// two options are shared.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente";
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Eu estou sozinho, meus amigos estão todos mortos. Posso me juntar a vocês?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceite a oferta. Adiciona 1 personagem ao grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Recuse a oferta.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-o e verifique se tem algum item.";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente";
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estou sozinha, meus amigos estão todos mortos. Posso me juntar a vocês?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceite a oferta. Adiciona 1 personagem ao grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Recuse a oferta.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-a e verifique se tem algum item.";
				}
			}
				
						
		} else if (eventNumber == 5) {		
				
			// Event 5: a wounded survivor asks for help. The help option depends on medical
			// supplies, so it is checked against the group before the labels are written.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);

			// The help option stays usable if the group holds either a first aid kit or a medic
			// bag. It is darkened and loses its raycast target only when both checks return false.
			// This reads auxCharacterInEvent, so it depends on the field being set from
			// thisCharacter at the top of the method.
			if (auxCharacterInEvent.GetComponent<CharacterGroup> ().HasFirstAidKit () == false && auxCharacterInEvent.GetComponent<CharacterGroup> ().HasMedicBag () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color (24.0f / 255.0f, 24.0f / 255.0f, 24.0f / 255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color (66.0f / 255.0f, 66.0f / 255.0f, 66.0f / 255.0f);
			}

			// The Chinese texts fix the title, dialogue and first two options, and vary only the
			// kill option's pronoun by the rolled ID.
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你找到了一名受伤的幸存者";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我受伤了，求求你帮帮我。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 帮助幸存者。需要急救包或医疗包。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 拒绝然后离开。";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了他，或许能捞到有用的东西。";
				} else {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了她，或许能捞到有用的东西。";
				}
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado un sobreviviente herido";
				// Spanish varies the dialogue (herido/herida), the help option's wording and the
				// kill option (Mátalo/Mátala) by the ID split. The title and the refuse option are
				// shared.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estoy herido, por favor, ayúdame.";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ayuda al sobreviviente Requiere botiquín de primeros auxilios o Bolsa de Doctor";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rechaza de ayudar e irse.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátalo y verifica si tiene algún item.";
				} else {
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estoy herida, por favor, ayúdame.";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ayuda la sobreviviente, requiere botiquín de Primeros Auxilios o Bolsa de Doctor";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rechaza de ayudar e irse.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátala y verifica si tiene algún item.";
				}
			}
			// Portuguese writes one dialogue and help option for every ID and varies only the kill
			// option (Mate-o/Mate-a).
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente ferido";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Estou ferido, por favor me ajude.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ajude o sobrevivente. Requer um kit Médico ou Bolsa de Médico";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Recuse ajudar e vá-se embora.";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-o e verifique se tem algum item.";
				} else {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-a e verifique se tem algum item.";
				}
			}

			
		} else if (eventNumber == 6) {
			
			// Event 6: a survivor has just been bitten. The first option (amputate) is never
			// disabled here; instead its label is tinted by a value derived from the group's
			// skills.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			// numExtraChance starts at 5. It grows by 2 when someone in the group has the butcher
			// perk and by 3 when the group has a doctor, so the possible values are 5, 7, 8 and
			// 10.
			int numExtraChance = 5;
			if (auxCharacterInEvent.GetComponent<CharacterGroup> ().HasButcherPerkSomeone () == true) {
				numExtraChance = numExtraChance + 2;
			}
			if (auxCharacterInEvent.GetComponent<CharacterGroup> ().HasDoctor () == true) {
				numExtraChance = numExtraChance + 3;
			}
			int auxBadChance = UnityEngine.Random.Range (0, numExtraChance);
			// probSelfAmputa is 1 − 2/n. Tracing each case: 5 gives 0.6, 7 gives about 0.714, 8
			// gives 0.75, and 10 gives a value at the 0.8 boundary. The float literals matter,
			// because integer division 2/n would be 0 for every n here.
			float probSelfAmputa = 1.0f - (2.0f / numExtraChance);
			// Three bands choose the label tint: below 0.3, from 0.3 up to 0.8, and 0.8 or more.
			// Red stays at 241 and blue at 19, while green drops from 236 to 151 to 48. Cases with
			// n of 5, 7 or 8 fall in the middle band.
			if (probSelfAmputa < 0.3f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 236.0f/255.0f, 19.0f/255.0f);
			}
			if (probSelfAmputa >= 0.3f && probSelfAmputa < 0.8f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 151.0f/255.0f, 19.0f/255.0f);
			}
			if (probSelfAmputa >= 0.8f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 48.0f/255.0f, 19.0f/255.0f);
			}

			// The options are amputate, leave them to their fate, or take their belongings.
			// Chinese varies both the second and third options by the ID split (他/她).
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你找到了一名不幸被丧尸咬伤的幸存者";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "天啊！我该怎么做？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 立刻截肢感染的地方。";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 让他听天由命。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 趁机偷走他的东西。";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 让她听天由命。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 趁机偷走她的东西。";
				}
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado un sobreviviente que acaba de ser mordido por un zombie";
				// Spanish varies only the second option (Déjalo/Déjala) by the ID split. The
				// title, dialogue, amputate option and theft option are identical in both arms.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Oh no! ¿Qué hago?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Amputar la extremidad infectada inmediatamente.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Déjalo a su suerte.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Intimidar para robar sus objetos.";
				} else {
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Oh no! ¿Qué hago?";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Amputar la extremidad infectada inmediatamente.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Déjala a su suerte.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Intimidar para robar sus objetos.";
				}				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente que foi mordido por um zumbi";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Ah não! O que eu faço?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Amputar o membro infectado imediatamente.";
				// Portuguese shares the title, dialogue and amputate option, and varies only the
				// second option (Deixe-o/Deixe-a); the theft option is the same string in both
				// arms.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Deixe-o ao seu destino.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Intimidar para roubar seus itens.";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Deixe-a ao seu destino.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Intimidar para roubar seus itens.";
				}
			}
			
			
		} else if (eventNumber == 7) {

			// Event 7: a survivor caught in a zombie trap. No option is gated, so the branch only
			// shows the title and writes text.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你在对付丧尸的陷阱里发现了落困的幸存者。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "救命，帮帮我！";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 帮助幸存者。";
				// As in event 6, Chinese swaps the pronoun in both the leave and steal options for
				// IDs of 16 and above.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 让他听天由命。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 偷走他的东西。";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 让她听天由命。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 偷走她的东西。";
				}
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado a un sobreviviente atrapado en una trampa para zombies.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Ayuda por favor, sácame de aquí!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ayuda el sobreviviente.";
				// Spanish varies only the leave option (Déjalo/Déjala). The theft option reads the
				// same for every ID.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Déjalo a su suerte.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Roba sus objetos.";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Déjala a su suerte.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Roba sus objetos.";
				}				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente preso em uma armadilha para zumbies.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Ajuda por favor, tire-me daqui!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ajudar o sobrevivente a libertar-se.";
				// Portuguese varies only the leave option (Deixe-o/Deixe-a), matching the Spanish
				// pattern.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Deixe-o ao seu destino.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Roube seus itens.";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Deixe-a ao seu destino.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Roube seus itens.";
				}
			}			
							
		} else if (eventNumber == 8) {
			
			// Event 8 concerns the group's own member. The rolled stranger ID is replaced by that
			// member's characterID, so any later check on survivorID_Found follows the member
			// instead of the roll.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			// The portrait is set a second time, now for the member. This overwrites the stranger
			// portrait chosen before the branch.
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);

			EventPanel.transform.GetChild (1).gameObject.SetActive (true);

			// The member's name is read once into a local and concatenated in front of the title
			// in each language.
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			// Intelligence drives only the tint of the first option, which the labels mark as an
			// intelligence check. Below 4 takes the first tint, 4 up to 7 the second, and 7 or
			// more the third. For example, an intelligence of 5 lands in the middle band with the
			// green-151 tint.
			float auxProbability = auxCharacterStats.GetIntelligence ();

			if (auxProbability < 4.0f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 236.0f/255.0f, 19.0f/255.0f);
			}
			if (auxProbability >= 4.0f && auxProbability < 7.0f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 151.0f/255.0f, 19.0f/255.0f);
			}
			if (auxProbability >= 7.0f) {
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(241.0f/255.0f, 48.0f/255.0f, 19.0f/255.0f);
			}

			// The three options are open the safe (intelligence), ignore it, or force it. None is
			// darkened, so all three stay clickable.
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + "找到了个保险箱。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "要不要打开呢？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 打开保险箱 [智力]";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 大力出奇迹。";
				} else {
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视。";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 大力出奇迹。";
				}
			}
			// Spanish and Portuguese write a single set of texts with no ID split. The name is
			// placed in front of the sentence as in Chinese.
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " encontró una caja fuerte.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Debería abrirlo?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intenta abrir la caja fuerte [Inteligencia].";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignora la caja fuerte";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Fuerza la caja fuerte";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " achou um cofre.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Devo abri-lo?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tente abrir o cofre [Inteligência].";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignore o cofre.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Force o cofre.";
			}

			
		} else if (eventNumber == 9) {

			// Event 9: the member accidentally sets off a car alarm. Each option names the stat it
			// relies on (speed, intelligence, focus), but none is darkened or tinted here.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			// The portrait switches to the involved member, as in the other events about the
			// group's own people.
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);

			EventPanel.transform.GetChild (1).gameObject.SetActive (true);

			// Only the title uses the member's name. The dialogue and options are fixed strings.
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + "不小心碰到了车，结果触发了警报。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 溜之大吉。 [速度]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 冷静地解除警报。 [智力]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 躲在附近。 [专注]";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " accidentalmente tocó en un coche, ¡la alarma se disparó!";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Correr. [Velocidad]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Mantenga la calma y desactive la alarma [Inteligencia]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Esconderse. [Atención]";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " acidentalmente tocou em um carro, o alarme disparou!";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Correr. [Rapidez]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Mantenha a calma e desative o alarme [Inteligência]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Esconder-se nas proximidades. [Foco]";
			}

			// The alarm clip starts after the texts are written. It plays even when none of the
			// three language branches matched.
			sound_alarmCar.Play ();
			
			
		} else if (eventNumber == 10) {

			// Event 10: the member is trapped in a corridor between two groups of zombies. The ID
			// is taken from the member, so the ID split below follows that member.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			
			// Chinese has one wording for all IDs. The options are accept fate, fight to the
			// death, or run for the vent (speed).
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + "困在了走廊中，前后都是成群的丧尸，进退维谷。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 接受悲惨的命运。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 奋死抵抗。";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 尝试跑到通风管道处。 [速度]";
			}
			if (language == Language.Spanish) {
				// Spanish changes only the title's participle by the ID split (atrapado/atrapada).
				// The dialogue and options are shared.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " quedó atrapado entre dos grupos de zombis en un corredor, no hay escapatoria.";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " quedó atrapada entre dos grupos de zombis en un corredor, no hay escapatoria.";
				}
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Grita y acepta el terrible destino.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Pelear hasta la muerte.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Intente alcanzar la conducta de ventilación. [Velocidad]";
			}
			if (language == Language.Portuguese) {
				// Portuguese likewise changes only the title (pego/pega).
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " foi pego entre dois grupos de zumbis em um corredor, não há saída.";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " foi pega entre dois grupos de zumbis em um corredor, não há saída.";
				}
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Gritar e aceitar o terrível destino.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Lutar até a morte.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Tentar alcançar a conduta de ventilação. [Rapidez]";
			}
			

		} else if (eventNumber == 11) {

			// Event 11: the member finds someone close to them turned into a zombie. Random.Range
			// with int arguments excludes the upper bound, so aux is one of 0 to 6 and selects one
			// of seven relation words. The same aux value is used for whichever language is
			// active.
			int aux = UnityEngine.Random.Range (0, 7);
			string auxName = "";
			if (language == Language.Chinese) {
				if (aux == 0) {
					auxName = "Husband";
				} else if (aux == 1) {
					auxName = "Wife";
				} else if (aux == 2) {
					auxName = "Mother";
				} else if (aux == 3) {
					auxName = "Father";
				} else if (aux == 4) {
					auxName = "Brother";
				} else if (aux == 5) {
					auxName = "童年好友";
				} else if (aux == 6) {
					auxName = "neighbour";
				}
				if (aux < 0 || aux > 6) {
					auxName = "Husband";
				}
			}
			// The Spanish words carry no possessive because the Spanish title inserts "su" before
			// them.
			if (language == Language.Spanish) {
				if (aux == 0) {
					auxName = "Marido";
				} else if (aux == 1) {
					auxName = "Esposa";
				} else if (aux == 2) {
					auxName = "Madre";
				} else if (aux == 3) {
					auxName = "Padre";
				} else if (aux == 4) {
					auxName = "Hermano";
				} else if (aux == 5) {
					auxName = "amigo de infancia";
				} else if (aux == 6) {
					auxName = "vecino";
				}
				if (aux < 0 || aux > 6) {
					auxName = "Marido";
				}
			}

			// The Portuguese entries include their own possessive (seu/sua) because the Portuguese
			// title places auxName directly after "que" without one. For example, aux = 2 yields
			// "descobriu que sua Mãe agora é um zumbi".
			if (language == Language.Portuguese) {
				if (aux == 0) {
					auxName = "seu Marido";
				} else if (aux == 1) {
					auxName = "sua Esposa";
				} else if (aux == 2) {
					auxName = "sua Mãe";
				} else if (aux == 3) {
					auxName = "seu Pai ";
				} else if (aux == 4) {
					auxName = "seu Irmão ";
				} else if (aux == 5) {
					auxName = "seu amigo da infância";
				} else if (aux == 6) {
					auxName = "seu vizinho";
				}
				if (aux < 0 || aux > 6) {
					auxName = "seu Marido";
				}
			}
			
			// The ID and portrait switch to the involved member after the relation word is chosen.
			// aux only feeds the text, so this order does not change the result.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			// The title joins the member's name with the relation word picked above. The options
			// are attack, give a humane death, or embrace the zombie, and none is gated.
			if (language == Language.Chinese) {
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "真是悲惨啊，" + auxCharName + "发现自己的" + auxName + "已经变成了丧尸。";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "真是悲惨啊，" + auxCharName + "发现自己的" + auxName + "已经变成了丧尸。";
				}
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 毫不留情地攻击丧尸。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 尽可能让他体面的死去。";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 拥抱丧尸。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Qué terrible destino, " + auxCharName + " descubrió que su " + auxName + " ahora es un zombie.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Atacar brutalmente el zombi.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Da la muerte más humana posible.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abraza al zombi.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Que destino terrível, " + auxCharName + " descobriu que " + auxName + " agora é um zumbi.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Atacar brutalmente o zumbi.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Dê a morte mais humana possível.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abraçar o zumbi.";
			}

			

		} else if (eventNumber == 12) {

			// Event 12: the member meets a zombie that looks like a celebrity. In every language
			// the three options carry the same action text, so all three labels read alike.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + "发现了个女丧尸，看起来似乎就是那部脑残剧里的恼人明星。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 杀了她！";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 杀了她！";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了她！";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " encontró un zombie femenino que parece como esa celebridad molestosa con ese espectáculo sin contenido.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mátala.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Mátala.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátala.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " encontrou um zumbi feminino que parece exatamente como aquela celebridade chata com esse show sem conteudo.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mate ela.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Mate ela.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate ela.";
			}			
			
		} else if (eventNumber == 13) {
			
			// Event 13: a survivor found inside a car. Like event 4, this is a recruit, ignore or
			// kill set, and it keeps the stranger ID rolled before the branch.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你在车中发现了一名幸存者。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "丧尸夺走了我朋友。怎么会这样。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 邀请他加入你们。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视。";
				// Chinese varies only the kill option's pronoun by the rolled ID.
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了他，或许能捞到有用的东西。";
				} else {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 杀了她，或许能捞到有用的东西。";
				}
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado un sobreviviente dentro del auto.";
				// Spanish varies the first option (unirte/unirse) and the kill option
				// (Mátalo/Mátala). The title, dialogue and ignore option are shared.
				if (survivorID_Found < 16) { 
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Los zombies se llevaron a mis amigos! No puedo creer";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Invita a unirte a tu grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátalo y verifica si tiene algún item.";
				} else {
					EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Los zombies se llevaron a mis amigos! No puedo creer";
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Invita a unirse a tu grupo.";
					EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mátala y verifica si tiene algún item.";
				}
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente dentro do carro.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Os zumbis levaram meus amigos! Eu não posso acreditar.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Convidar para se juntar a você.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";
				// Portuguese varies only the kill option (Mate-o/Mate-a).
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-o e verifique se tem algum item.";
				} else {
					EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Mate-a e verifique se tem algum item.";
				}
			}

			
		} else if (eventNumber == 14) {
			
			// Event 14: items inside a locked car. The first option is labelled as a group
			// intelligence check, but nothing is darkened here. The member appears only through
			// the portrait, since no title uses a name.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "车中有些东西，但车门锁住了。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 尝试打开车门拿走东西。[团队智慧]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视。";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 砸开车窗拿走东西。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Hay objetos dentro del auto, pero el auto esta encerrado.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intenta abrir y recuperar los elementos. [Inteligencia de grupo].";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Rompe las ventanas y recupera los objetos.";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Há itens dentro do carro, mas o carro está trancado.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tente abrir e recuperar os itens. [Inteligência de Grupo].";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Esmague as janelas e recupere os itens.";
			}
			

		} else if (eventNumber == 15) {
			
			// Event 15: an item lies beside a room of zombies watching TV. The member's name is
			// fetched from the list inside each title rather than through a local. The first two
			// options are labelled speed and focus, and none is gated.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + "找到了一间房间，满屋的丧尸正盯着电视，而他们旁边有一件东西。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 以最快的速度拿到东西。 [速度]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 悄悄溜上去顺走东西。 [专注]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 置之不理。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " encontró una habitación llena de zombis mirando una televisión. Al lado de ellos hay un objeto.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recupera el objeto lo más rápido que pueda. [Velocidad]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Sneak and try to retrieve the item. [Atención]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " encontrou uma sala cheia de zumbis olhando para uma tv. Ao lado deles há um item.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recupere o item o mais rápido que puder. [Rapidez]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Esgueirar-se e tente recuperar o item. [Foco]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar.";
			}
			
		} else if (eventNumber == 16) {
			
			// Event 16: a survivor stranded on a rooftop, using the stranger ID rolled before the
			// branch. The first option (kill the zombies and save them) varies by the ID split in
			// all three languages (他/她, sálvalo/sálvala, salve-o/salve-a).
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你看到一名幸存者被困在了建筑的顶端，周围都是丧尸。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "\"救命！救救我！\"";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 杀光所有丧尸救下他。 [全队力量/专注]";
				} else {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 杀光所有丧尸救下她。 [全队力量/专注]";
				}
				// The second option is a lure labelled as a group intelligence check, and the
				// third simply ignores. Neither is darkened.
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 尝试将所有丧尸引诱到其他地方。 [全队智力]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 置之不理。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado a un sobreviviente inmovilizado en cima de una construccíon, rodeada de zombis.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "\"Ayuda! ¡Por favor! ¡Ayuda!\"";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mata a todos los zombies y sálvalo. [Fuerza/Atención del Grupo]";
				} else {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mata a todos los zombies y sálvala. [Fuerza/Atención del Grupo]";
				}
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Intenta atraer a todos los zombies a otro lugar. [Inteligencia de grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou um sobrevivente preso no topo de uma construção, cercada por zumbis.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mate todos os zumbis e salve-o. [Força/Foco do Grupo]";
				} else {
					EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Mate todos os zumbis e salve-a. [Força/Foco do Grupo]";
				}
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Tente atrair todos os zumbis para outro local. [Inteligência de Grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar.";
			}
			

		} else if (eventNumber == 17) {
			
			// Event 17: the member falls through a collapsing floor into a crowd of zombies. Only
			// two choices exist, so child 6 is hidden here, overriding the activation in the reset
			// at the top.
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			if (language == Language.Chinese) {
				// Only Chinese branches on the ID (他/她). Spanish writes both forms in one string
				// as "rodeada(o)", and Portuguese writes "cercada(o)".
				if (survivorID_Found < 16) {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "地板突然塌了，" + thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + "不幸掉了下去，如今他不仅受了伤，还落入了尸海之中。";
				} else {
					EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "地板突然塌了，" + thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + "不幸掉了下去，如今她不仅受了伤，还落入了尸海之中。";
				}
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				// The options are run for the nearest window (speed) or fight. The first is
				// labelled with a stat but not gated.
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 跑到最近的窗户并逃走。 [速度]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 与丧尸殊死一搏。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "De repente, el suelo se derrumbó, " + thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " cayó y sufrió daños, ahora está rodeada(o) de zombies.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Corre hacia las ventanas más cercanas y huye. [Velocidad]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Lucha contra los zombies.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "De repente, o chão desmoronou, " + thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " caiu e sofreu danos, ela agora está cercada(o) por zumbis.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Corra para as janelas mais próximas e fuja. [Rapidez]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Lute contra os zumbis.";
			}
			

		} else if (eventNumber == 18) {

			// Event 18: the member steps on a pressure plate wired to a grenade. The first two
			// options both disarm, labelled with different stats (intelligence and focus), and the
			// third runs (speed). None is darkened.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + "触发了连接着手榴弹陷阱的压力板。";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "我该怎么办？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 解除陷阱 [智力]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 解除陷阱 [专注]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 玩命的跑开 [速度]";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " acaba de disparar una placa de presión, conectada a una trampa de granadas.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¿Que debo hacer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desactivar la trampa [Inteligencia]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Desactivar la trampa [Atención]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Corre tan rápido como puedas [Velocidad]";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName + " acionou uma placa de pressão, ligada a uma granada armadilhada.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "O que devo fazer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desativar a armadilha [Inteligência]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Desativar a armadilha [Focus]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Corra o mais rápido que puder [velocidade]";
			}
			
		} else if (eventNumber == 19) {
			
			// Event 19 switches to the narrative layout. Children 0, 1 and 2 go off, body text
			// child 7 comes on, and children 5 and 6 are hidden, so only the first option
			// ("Continue") remains.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);

			// Child 3 now shows EventSprites[0] instead of a survivor portrait, replacing the one
			// set from the rolled ID. The narrative branches index EventSprites from 0 up to 12,
			// so the array needs at least that many entries.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [0];

			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;

			if (language == Language.Chinese) {
				// The "\n" splits the body into two lines inside child 7.
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "远处传来了阴森恐怖的吼叫声。\n有东西过来了…";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Desde lejos, se ha escuchado un rugido espantoso y terrible. \nAlgo esta viniendo ...";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "De longe, um rugido horrível e terrível foi ouvido. \nAlgo está chegando ...";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}

			// This event also acts beyond the panel. It plays the brute's appearance sound and
			// asks the map generator to spawn the brute boss as soon as the panel opens, before
			// any option is clicked.
			PlayBruteZombieAppear ();
			mapGenerator.SpawnZombieBossBrute ();
			
		} else if (eventNumber == 20) {
			
			// Event 20: a radio call for help. It uses the narrative layout with a single
			// "Continue" option and EventSprites[1], which events 100, 105, 107, 240 and 241 also
			// use.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [1];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n救命！我被困住了！快救救我！\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¡Por favor ayuda! Estoy atrapado en una situación! ¡Ven y ayudame!\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nPor favor, ajude! Estou preso em uma situação! Venha e me ajude!\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			// The radio clip plays after the text is written, whatever the language.
			sound_Radio.Play ();
			
		} else if (eventNumber == 21) {
			
			// Event 21: a survivor locked in from the outside asks to be let out. There are three
			// options (accept, open and rob, ignore), none of them gated. The rolled stranger ID
			// and portrait stay in place.
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "你找到了幸存者";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "为了活命我把自己关了起来，结果不小心把门锁安在了外面，我可真是太蠢了。能帮帮忙把门打开吗？而且我就自己一个人，可以加入你们。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 打开门并接纳这名幸存者。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 打开门然后抢劫";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Has encontrado al sobreviviente";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Me he encerrado escapándome de esos zombies, pero por error instalé la cerradura de la puerta afuera, qué locura ¿Me lo puedes abrir por favor? Me uniré a tu grupo.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desbloquear la puerta y acepte al sobreviviente en el grupo";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Desbloquear la puerta y robar al sobreviviente";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = "Você encontrou o sobrevivente";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Eu me tranquei cá dentro, mas por engano instalei a fechadura da porta do lado de fora, que bobo que fui. Você poderia por favor abri-lo para mim? Eu vou me juntar ao seu grupo.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desbloqueie a porta e aceite o sobrevivente no grupo";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Desbloquear a porta e roubar o/a sobrevivente";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Ignorar";
			}
			
		} else if (eventNumber == 22) {
			
			// Event 22: opening the door sets off an alarm. It is a one-option narrative screen
			// with EventSprites[2] and the vault alarm clip, the same clip event 27 plays.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [2];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "打开门的时候响起了嘹亮的警报声。\n周围的丧尸纷纷闻声而来。看来之前的无线电其实是个陷阱。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Una alarma intensa y fuerte se activó tan pronto como la puerta se abrió.\nEl sonido ruidoso atrajo a los zombies en el área circundante. La transmisión fue una trampa.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Um alarme intenso e alto foi definido assim que a porta se abriu.\nO som barulhento atraiu os zumbis na área circundante. A transmissão era uma armadilha.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			
			sound_alarmVault.Play();
			
		} else if (eventNumber == 23) {
			
			// Event 23: the location named on the radio holds only some leftover items. It is a
			// one-option narrative screen with EventSprites[3] and no sound.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);

			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [3];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "来到无线电里所说的地方后发现入口的门大敞开着，里面一片血腥。看来发出求救信号的幸存者已经沦为丧尸的口粮了。不过里面还有几件物品落下了。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "La puerta de entrada estaba completamente abierta. Dentro has encontrado un baño de sangre. Parece que el sobreviviente responsable por la transmisión fue comido por zombies. Quedaron algunos artículos.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "A porta de entrada estava completamente aberta. Dentro, encontrou um banho de sangue. Parece que o sobrevivente responsável pela transmissão foi comido por zumbis. Restaram alguns itens.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";			
			}

		} else if (eventNumber == 24) {
			
			// Event 24: the location is empty. It shares sprite 3 and the one-option layout with
			// event 23 and differs only in text.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [3];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "这里空荡荡的，看来无线电给的消息是假的。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "La ubicación está vacía. Parece haber sido una falsa transmisión.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "A localização está vazia. Parece ter sido uma transmissão falsa.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";			
			}

		} else if (eventNumber == 27) {

			// Event 27: the member trips a house alarm. It keeps the survivor layout (title,
			// dialogue and the member's portrait) but hides children 5 and 6, so only "Continue"
			// is offered.
			survivorID_Found = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID;
			
			SetCorrectPortrait (thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].characterID, EventPanel.transform.GetChild (3).gameObject);
			
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			
			string auxCharName = thisCharacter.GetComponent<CharacterGroup> ().GetListOfCharacters () [characterNumberInvolved].CharacterName;
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + "不小心触发了警告…";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "天啊，看我做的好事？！";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " accidentalmente activó una alarma de una casa.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Oh no, que he hecho?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = auxCharName + " acidentalmente acionou um alarme de uma casa.";
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Oh não, o que eu fiz?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}

			// The vault alarm clip plays at the end, after the text.
			sound_alarmVault.Play ();
			
		} else if (eventNumber == 28) {
			
			// Event 28: a locked police armory. Unlike the one-option narrative screens, children
			// 5 and 6 stay active here, so all three options appear beneath the body text in child
			// 7.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			// The armory uses EventSprites[11], one of the highest indices read in this method.
			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [11];

			// The first option (unlock) needs a police member in the group. When HasPolice returns
			// false, it is darkened and stops receiving clicks.
			if (thisCharacter.GetComponent<CharacterGroup> ().HasPolice () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			// The second option (pick the lock) is blocked by either a full inventory or
			// GetTotalStat(2) below 25; the label pairs this index with group focus. For example,
			// a group whose summed stat is 24 sees it darkened even with free slots, and a group
			// at 25 with a full inventory is blocked too. The third option (give up) is never
			// gated.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (2) < 25) {
				EventPanel.transform.GetChild (5).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (5).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你找到了警用军械库，里面应该有不少武器，但不过好像上锁了。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 打开。 [需要警察职业]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 撬锁。 [需要25团队专注]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 放弃。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Encontraste un arsenal policial. Probablemente contiene algunas armas pero parece cerrado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desbloquear. [Requiere profesión de Policía]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Forzar la cerradura. [Requiere un total de 25 de Atención de grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abandonar.";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você encontrou um arsenal da polícia. Provavelmente contém algumas armas, mas parece bloqueado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Desbloqueie. Requer profissão de polícia";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Arrombar o cadeado. [Requer total de 25 focos em grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abandonar.";
			}

		} else if (eventNumber == 30) {
			
			// Event 30: a wrecked military vehicle. It has the same three-option narrative layout
			// as event 28 and uses EventSprites[9].
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image>().sprite = EventSprites [9];

			// The first option (force entry) needs free inventory and GetTotalStat(0) of at least
			// 32, the index the label ties to group strength. A total of 31 or less darkens it.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (0) < 32) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			// The second option (pick the lock) uses stat index 2 like the armory, but with a
			// higher bar of 28. Both options share the inventory test, so a full inventory leaves
			// only the third option usable.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (2) < 28) {
				EventPanel.transform.GetChild (5).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (5).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你找到了一辆军用载具，里面或许有些军用物品，但上去好像上锁了。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 用蛮力打开。 [需要32团队力量]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 撬锁。 [需要28团队专注]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 放弃。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Encontraste un vehículo militar destrozado. Probablemente contiene algunos elementos de grado militar, pero parece bloqueado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Forzar la entrada. [Requiere un total de 32 de Fuerza de grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Forzar la cerradura. [Requiere un total de 28 de Atención de grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abandonar.";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você encontrou um veículo militar destruído. Provavelmente contém alguns itens de nível militar, mas parece bloqueado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Force a entrada. [Requer 32 Força do grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Pegue o cadeado. [Requer total de 28 focos em grupo]";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Abandonar.";
			}

		} else if (eventNumber == 100) {
			
			// Event 100: a mayday call from an aircraft. It is a one-option narrative screen with
			// EventSprites[1] and the emergency radio clip.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [1];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n求救，危急情况，我们即将坠落！\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nMAYDAY, MAYDAY, ESTO ES UNA EMERGENCIA. ¡ESTAMOS CAYENDO!\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nMAYDAY, MAYDAY, ISTO É UMA EMERGÊNCIA. Nós estamos caindo!\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			emergencyRadio.Play();
			
		} else if (eventNumber == 101) {

			// Event 101: the plane crash site with special cargo. Taking the cargo needs free
			// inventory. This test runs before the layout changes, and since it only touches child
			// 4, which stays active, the order does not matter.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
		
			// Two choices remain here, take the cargo or ignore it, so only child 6 is hidden
			// while child 5 stays.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [4];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你们抵达飞机失事地点后并没有发现生还者，只看到了更加触目惊心的惨状，看来上面的乘客在坠落前就已经遇害了，或许这样好过在失事中丧命。而且这架飞机似乎还带了些特殊货物。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 取走货物";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Llegaste al lugar del accidente del avión. Parece que no hubo sobrevivientes, solo una visión aterradora de más muerte y destrucción. Para cualquiera a bordo de este avión, lo que sucedió fue un destino mejor. Parece que el avión llevaba carga especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recolectar la carga";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você chegou ao local do acidente de avião. Parece que não houve sobreviventes, apenas uma visão aterrorizante de mais morte e destruição. Para qualquer um a bordo deste avião, o que aconteceu foi um destino melhor. Parece que o avião estava carregando carga especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recolher a carga";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}

		} else if (eventNumber == 102) {

			// Event 102: a satellite dish on a tower. Taking it needs free inventory and
			// GetTotalStat(4) of at least 30; the label names group intelligence for this index. A
			// total of 29 darkens the option, while ignoring is always open.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (4) < 30) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [5];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "卫星天线或许会用得上。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 拿走卫星天线。 [需要30团队智慧]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "La antena parabólica en la torre puede ser útil para algo.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Retire la antena parabólica. [Requiere 30 de inteligencia total del grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "A antena parabólica da torre pode ser útil para alguma coisa.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Remover a antena parabólica. [Requer 30 de inteligência total do grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}

		} else if (eventNumber == 103) {

			// Event 103: an injured survivor at the crash site. Helping is blocked once the map
			// generator counts at least as many player survivors as GetCharacterMaxLimit returns.
			// For example, with a limit of 8, eight survivors darken the option and seven leave it
			// open.
			if (mapGenerator.GetTotalNumberOfPlayerSurvivors () >= GetCharacterMaxLimit ()) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			// Two options again (help or abandon), with the crash site picture at EventSprites[4]
			// shared by events 101 and 104.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [4];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "抵达飞机失事地点后你们发现了一个受伤严重的幸存者。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 帮助幸存者。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 抛弃幸存者。";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Llegaste al lugar del accidente aéreo. Has encontrado a un único sobreviviente muy herido.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ayuda al sobreviviente.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Abandonar sobreviviente.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você chegou ao local do acidente de avião. Você encontrou um único sobrevivente muito ferido.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Ajude o sobrevivente.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Abandone o sobrevivente.";				
			}

		} else if (eventNumber == 104) {

			// Event 104: cargo found after searching the crash site. It has the same
			// inventory-only gate and two-option layout as event 101.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [4];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "在搜索失事地点的时候发现了一些特殊货物…";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 取走货物";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Después de buscar en el lugar del accidente, ha encontrado lo que parece ser una carga especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recolectar la carga";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Após algumas pesquisas no local do acidente, você encontrou o que parece ser uma carga especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Recolher a carga";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}

		} else if (eventNumber == 105) {
			
			// Event 105: the narrative explaining how a zombie caused the crash. It has one
			// "Continue" option, EventSprites[1], and the zombie radio clip that event 107 reuses.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [1];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "这是一件不幸的悲剧，丧尸通过驾驶舱的应急出口登上了飞机，而浑然没有察觉到危险来临的飞行员不幸遇害，于是就发生了这场无力回天的飞机失事事件。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "En un desafortunado giro de acontecimientos, de alguna manera, un zombi logró subir al avión a través de la salida de emergencia de la cabina. El piloto inconsciente del peligro fue muerto. El avión perdió el control y lo inevitable estaba por suceder.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Em uma reviravolta muito infeliz, de alguma forma, um zumbi conseguiu subir a bordo do avião pela saída de emergência da cabine. O piloto inconsciente do perigo foi morto. O avião perdeu o controle e o inevitável estava prestes a acontecer.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			emergencyRadioZombi.Play();
			
		} else if (eventNumber == 106) {
			
			// Event 106: the plane carrying the survivors crashes and everyone lives. It has one
			// "Continue" option, the crash site picture and the plane crash sound.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [4];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "虽然飞机不幸坠毁，但所有幸存者却奇迹般地活了下来，虽然受了些轻伤，但并无大碍。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "El avión que transportaba a los sobrevivientes se estrelló, pero en un evento afortunado, todos los sobrevivientes lograron sobrevivir, con algunas moretones y heridas, pero todos vivos.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "O avião que transportava os sobreviventes caiu, mas em um momento de sorte, todos os sobreviventes conseguiram sobreviver, machucados e ferimentos, mas todos vivos.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			planeCrashAudio.Play();
			
		} else if (eventNumber == 107) {
			
			// Event 107: the helicopter pilot turns and jumps out. Only the text differs from
			// event 105; the sprite and clip are the same.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [1];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "直升机失控了，飞行员尸变了，绝望逼得他跳出了直升机，这场事故看来无法避免了。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "El helicóptero comenzó a perder el control, estaba claro que el piloto se estaba convirtiendo en un zombi. En un momento de desesperación se arrojó del helicóptero, lo inevitable estaba a punto de ocurrir.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "O helicóptero começou a perder o controle, ficou claro que o piloto estava se transformando em um zumbi. Em um momento de desespero, ele se jogou do helicóptero, o inevitável estava prestes a ocorrer.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			emergencyRadioZombi.Play();
			
		} else if (eventNumber == 108) {
			
			// Event 108: a helicopter crash that everyone survives. It uses EventSprites[10] and
			// its own crash sound, and otherwise has event 106's layout.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [10];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "虽然直升机不幸坠毁，但所有幸存者却奇迹般地活了下来，虽然受了些轻伤，但并无大碍。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "El helicóptero que transportaba a los sobrevivientes se estrelló, pero en un evento afortunado, todos los sobrevivientes lograron sobrevivir, con algunas moretones y heridas, pero todos vivos.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "O helicóptero  que transportava os sobreviventes caiu, mas em um momento de sorte, todos os sobreviventes conseguiram sobreviver, machucados e ferimentos, mas todos vivos.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";				
			}
			chopperCrashSound.Play();
			
		} else if (eventNumber == 200) {
			
			// Events 200–203 are encounters with another survivor group. The picture is always the
			// first large survivor portrait, whatever ID was rolled earlier, and the title shows
			// that group's name.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = survivorPlayerLargePortraitSprites [0];
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			// The second option (hand over a chosen survivor) is always darkened and unclickable
			// in events 200 and 201. Options 1 (random survivor leaves) and 3 (refuse, group turns
			// hostile) stay usable.
			EventPanel.transform.GetChild (5).GetComponent<Image> ().raycastTarget = false;
			EventPanel.transform.GetChild (5).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
			EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);

			if (language == Language.Chinese) {				
				// The group's name is looked up in survivorGroupNames using the numberOfZombies
				// value of auxNPCGroupInEvent. That field must already point at an object with a
				// CharacterGroup when these events open, and the value must be a valid index into
				// the names array, or the lookup throws.
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];					
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "站住！交出你们中的一人，我们就饶了其他人。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 接受。（团队中随机一名幸存者会离开。）";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 接受。（团队中所选的幸存者会离开。）";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 拒绝。（会引起团队的敌意。）";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Detenganse! ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceptar. (Un sobreviviente al azar de su grupo se irá.)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aceptar. (El sobreviviente seleccionado de su grupo se irá.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Negar. (El grupo se volverá hostil.)";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Pare! Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceitar. (Um sobrevivente aleatório do seu grupo desaparecerá)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aceitar. (O sobrevivente selecionado do seu grupo desaparecerá)";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Rejeitar. (O grupo se tornará hostil)";
			}
			
		} else if (eventNumber == 201) {
			
			// Event 201 repeats event 200 with a longer speech. It has the same portrait, option
			// set and permanent block on the second option.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = survivorPlayerLargePortraitSprites [0];
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (5).GetComponent<Image> ().raycastTarget = false;
			EventPanel.transform.GetChild (5).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
			EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];					
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "站住！看你们的样子像个好人，不过这个世界已经容不下好人了。交出你们中的一人，我们就饶了其他人。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 接受。（团队中随机一名幸存者会离开。）";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 接受。（团队中所选的幸存者会离开。）";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. 拒绝。（会引起团队的敌意。）";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceptar. (Un sobreviviente al azar de su grupo se irá.)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aceptar. (El sobreviviente seleccionado de su grupo se irá.";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Negar. (El grupo se volverá hostil.)";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceitar. (Um sobrevivente aleatório do seu grupo desaparecerá)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aceitar. (O sobrevivente selecionado do seu grupo desaparecerá)";
				EventPanel.transform.GetChild (6).GetChild (2).GetComponent<Text> ().text = "3. Rejeitar. (O grupo se tornará hostil)";
			}
			
		} else if (eventNumber == 202) {
			
			// Event 202: the group demands all supplies. There are only two choices, so child 6 is
			// hidden; accepting empties the inventory per the label, and refusing makes the group
			// hostile.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = survivorPlayerLargePortraitSprites [0];
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "站住！看你们的样子像个好人，不过这个世界已经容不下好人了。把你们的身家财产全都交出来！";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 接受。（清空团队背包）";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 拒绝。（会引起团队的敌意。）";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Entregue sus suministros, todo!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceptar. (El inventario del grupo se vaciará)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Negar. (El grupo se volverá hostil.)";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Entregue seus suprimentos, tudo!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceitar. (O inventário do grupo será esvaziado)";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rejeitar. (O grupo se tornará hostil)";
			}
			
		} else if (eventNumber == 203) {
			
			// Event 203: a group that has lost members offers supplies to be left alone. It has
			// two choices, neither gated, and the same name lookup as the other group events.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = survivorPlayerLargePortraitSprites [0];
			EventPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "住手，住手！你们已经杀了我们的人了，这些物资给你们了，拜托放过我们吧。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 接受。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 拒绝。（会引起团队的敌意。）";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "¡Param! Ya mataron a personas de nuestro grupo, acepta estos suministros y déjanos en paz.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceptar.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Negar. (El grupo se volverá hostil.)";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (1).GetComponent<Text> ().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup> ().numberOfZombies];				
				EventPanel.transform.GetChild (2).GetComponent<Text> ().text = "Parem! Já matou pessoas do nosso grupo, aceite estes suprimentos e nos deixa em paz.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Aceitar.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Rejeitar. (O grupo se tornará hostil)";
			}
			
		} else if (eventNumber == 210) {
			
			// Event 210: a special military safe. Opening it needs free inventory and
			// GetTotalStat(4) of at least 14, the index labelled as group intelligence. A total of
			// 13 darkens it; ignoring stays open.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (4) < 14) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			// Events 210 and 211 share EventSprites[6]. Only the second option remains beside the
			// first, since child 6 is hidden.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [6];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "探索途中找到了一处军事保险库。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 尝试打开 [需要14点团队智慧]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Al explorar has encontrado una caja fuerte militar especial. (Puede volver más tarde, accediendo al panel Explore la Ubicación)";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intentar abrir [Requiere 14 de inteligencia total del grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Ao explorar, você encontrou um cofre militar especial. (Você pode voltar mais tarde acessando o painel Explorar Localização)";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tentar abrir [Requer 14 de inteligência total do grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}

		} else if (eventNumber == 211) {
			
			// Event 211 is the return visit to the military safe. It applies the same inventory
			// and group-intelligence requirement as event 210 and differs only in the body text.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().GetTotalStat (4) < 14) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [6];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你又回到了军事保险库所在的地方。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 尝试打开 [需要14点团队智慧]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Regresaste por la caja fuerte militar especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intentar abrir [Requiere 14 de inteligencia total del grupo]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você voltou para o cofre militar especial.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tentar abrir [Requer 14 de inteligência total do grupo]"; 
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}

		} else if (eventNumber == 212) {
			
			// Event 212: the research vault in the lab. The requirement here is per member, not a
			// group total: HasAtLeastOneCharWithIntelligence(8) must find a member at the
			// intelligence of 8 named in the label, and the inventory must have room.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithIntelligence (8) == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			// The lab vault uses EventSprites[12], the highest index read in this method.
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [12];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你在实验室的研发区发现了一间保险库。至关重要的研发情报肯定就在里面。（以后通过探索地点界面也可以重新回来这里）";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 尝试打开 [团队中需要智慧不低于8的幸存者]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Has encontrado una bóveda segura en el laboratorio. Debe contener alguna información de investigación importante. (Puedes volver más tarde, accediendo al panel Explore la Ubicación)";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intentar abrir [Requiere a un 1 sobreviviente con 8 Inteligencia]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}
			
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você encontrou um cofre na área de pesquisa de laboratório. Ele deve conter algumas informações importantes de pesquisa. (Você pode voltar mais tarde acessando o painel Explorar Localização)";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tentar abrir [Requer um sobrevivente com 8 de Inteligência]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}

		} else if (eventNumber == 213) {
			
			// Event 213 is the return to the lab vault. It keeps event 212's per-member
			// requirement and sprite, and its text only speaks of coming back.
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithIntelligence (8) == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			if (thisCharacter.GetComponent<CharacterGroup> ().InventoryIsFull () == true) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [12];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你又回到了研发区的保险库。里面肯定存着一些重要研发情报。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 尝试打开 [团队中需要智慧不低于8的幸存者]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 无视";
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Has vuelto a la bóveda segura en el laboratorio. Debe contener alguna información de investigación importante. ";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Intentar abrir [Requiere a un 1 sobreviviente con 8 Inteligencia]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você voltou ao cofre na área de pesquisa de laboratório. Ele deve conter algumas informações importantes de pesquisa. ";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tentar abrir [Requer um sobrevivente com 8 de Inteligência]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";
			}

		} else if (eventNumber == 220) {
			
			// Event 220: first contact on a military frequency. There are two replies, neither
			// gated, and it plays the military radio clip that several later contact events also
			// use.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n本频率为军方应急频率，请表明你的身份。\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 我们是幸存者，快来救救我们！";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 脑子，我们要吃脑子！";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nEsta es una frecuencia de emergencia militar solamente, identifícate.\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Somos sobrevivientes, ¡necesitamos evacuación de inmediato!";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. ¡Cerebros, necesitamos cerebros!";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nEsta é apenas uma frequência militar de emergência, identifique-se.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Somos sobreviventes, precisamos de evacuação imediatamente!";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Cérebros, precisamos de cérebros!";
			}
			
			militaryContactRadioSound.Play();
			
		} else if (eventNumber == 221) {
			
			// Event 221: the military says civilian evacuation is cancelled. Answering that the
			// group has the cure is gated; begging for rescue is not.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];

			// This check reads mapGenerator.selectedCharacterGroup, not thisCharacter or
			// auxCharacterInEvent. It therefore tests whichever group the map generator has
			// selected when the panel opens, and the first option needs a member with the
			// Z-immunity skill in that group.
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithZImmunitySkill () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n平民救助行动已经取消，你们只能靠自己了，非常抱歉，祝你们好运。\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 等等！我们有解药！我们知道制作方法！";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 求你救救我们！";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nSe han cancelado las evacuaciones civiles, lamentamos decirlo, pero ustedes estan por su cuenta. Buena suerte.\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. ¡Espere! Tenemos la cura! ¡Sabemos cómo hacerlo!";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. ¡Por favor sálvanos!";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nAs evacuações civis foram canceladas, lamentamos dizer, mas estão por sua conta. Boa sorte.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Esperarem! Nós temos a cura! Nós sabemos como a fazer!";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Por favor, salve-nos!";
			}
			
			militaryContactRadioSound.Play();
			
		} else if (eventNumber == 222) {
			
			// Event 222: the military promises to request an evacuation. There are two
			// acknowledgements, neither gated, with EventSprites[7] as in the other contact
			// events.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n什么？怎么可能。我们会向上面申请即刻救援，坚持住，稍后再联系。\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 收到，我们会等着的。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 好消息啊，但快点啊！";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¿Qué? Eso no es posible. Se solicitará una evacuación inmediata, espere allí, nos contactaremos con brevedad.\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Confirmado, esperaremos entonces.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Es bueno saberlo, ¡no tarden demasiado!";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nO que? Isso não é possível. Uma evacuação imediata será solicitada, aguarde, entraremos em contato com você brevemente.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Confirmado, vamos esperar então.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. É bom ouvir, só não demore muito!";
			}

			militaryContactRadioSound.Play();

		} else if (eventNumber == 223) {
			
			// Event 223: end of transmission. It has one "Continue" option and the radio clip
			// without speech.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n通讯结束\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nFIN DE LA TRANSMISIÓN\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nFIM DA TRANSMISSÃO\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}

			militaryContactRadioNoChatSound.Play();

		} else if (eventNumber == 224) {
			
			// Event 224: a dismissive reply over the radio. Like event 223, it has a single
			// "Continue" option and the speech-free clip.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n你可真会开玩笑，别浪费我的时间了。\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nMuy gracioso, no pierdas mi tiempo.\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nMuito engraçado, não perca meu tempo.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar";	
			}

			militaryContactRadioNoChatSound.Play();

		} else if (eventNumber == 225) {
			
			// Event 225: an air evacuation is arranged, and the group is told to reach the nearest
			// airport and clear the runway. There is one acknowledgement option.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [7];
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n我们已经派出救援飞机，请前往最近的机场等待救援，另外确保那里的跑道通畅。\n *** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 明白。";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\nHemos organizado una evacuación aérea. Hay un avión de rescate volando cerca de su región. Llegue al aeropuerto más cercano para la evacuación. Asegúrese de que la pista esté despejada para aterrizar.\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Confirmado, esperaremos entonces.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nCombinamos uma evacuação aérea. Há um avião de resgate voando perto da sua região. Chegue ao aeroporto mais próximo para evacuação. Verifique se a pista está limpa para o pouso.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Confirmado, vamos esperar então.";
			}

			militaryContactRadioSound.Play();

		} else if (eventNumber == 230) {
			
			// Event 230: the rescue plane has landed but needs fuel and protection. There are two
			// options, and it uses EventSprites[8], which the refuelling and helicopter events
			// that follow reuse.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "各位好，跑道的清理工作干得不错。不过，我们遇到了一点小问题，飞机燃料差不多快用光了，所以我们补充燃料的时候能拜托你们维护安全吗？飞机总是会引来丧尸群。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 没问题。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 等等，谨慎点，先让我们做些准备。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Hola, buen trabajo con la pista. Pero tenemos un pequeño problema aquí, el avión está casi sin combustible, ¿puedes protegernos hasta que se reabastezca? Dondequiera que vaya este avión, siempre atrae a grandes hordas.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos a hacerlo.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Espera, seamos cautelosos y prepáranos primero.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Olá, bom trabalho com a pista. No entanto, podemos ter um pequeno problema aqui. O avião está quase sem combustível, você nos pode proteger até que seja reabastecido? Onde quer que este avião vá, sempre atrai enormes hordas.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos fazer isso.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Espere, vamos ser cautelosos e nos preparar primeiro.";
			}
			
			militaryContactRadioNoChatSound.Play();

		} else if (eventNumber == 231) {
			
			// Event 231: asks whether to start refuelling. It has the same two-option layout and
			// sprite as event 230.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "准备好了吗？";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 没问题。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 还没有。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "¿Listo para comenzar a repostar?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos a hacerlo.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aún no.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Pronto para começar a reabastecer?";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos a isso.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ainda não.";
			}

			militaryContactRadioNoChatSound.Play();

		} else if (eventNumber == 232) {
			
			// Event 232: refuelling is done. Leaving is gated, while "not yet" is always open.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);

			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];

			// Leaving needs a member with the Z-immunity skill. Unlike event 221, this reads
			// auxCharacterInEvent, which was set from thisCharacter at the top, so it tests the
			// group that triggered the event.
			if (auxCharacterInEvent.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithZImmunitySkill () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "搞定了，咱们可以离开这里了！";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 走吧 [团队中需要1名拥有病毒专家特性的幸存者]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 还没有。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "El repostaje está completo, ¡salgamos de aquí!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos. [1 superviviente Virólogo Experto requerido]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Aún no.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "O reabastecimento está completo, vamos dar o fora daqui!";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Vamos. [é necessário 1 sobrevivente Especialista em Virologia]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ainda não.";
			}

			militaryContactRadioNoChatSound.Play();

		} else if (eventNumber == 240) {

			// Repairing the hospital's communication centre needs all three conditions at once: a
			// member with the intelligence of 7 named in the label, 5 building materials and 5
			// circuits. Any single shortfall darkens the option; for example, 5 materials but only
			// 4 circuits still blocks it.
			if (thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithIntelligence (7) == false || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastMaterials (5) == false || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastCircuits (5) == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}

			// Two options (repair or leave), with EventSprites[1], the same index as events 20 and
			// 100.
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);

			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [1];

			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你在医院的顶层找到了疑似通讯中心的地方，这下用它肯定能获救了吧。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 修理 [需要1名智慧不低于7的幸存者，另外还需要5电线，5建筑材料]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 离开。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Encontraste lo que parece ser un centro de comunicación dañado justo en la parte superior del edificio de un hospital. Esto seguramente se puede usar para ser rescatado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Reparación [Requiere 1 sobreviviente con al menos 7 Inteligencia, 5 Circuitos, 5 Materiales de Construcción]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você encontrou o que parece ser um centro de comunicação danificado no topo de um hospital. Isso certamente pode ser usado para ser resgatado.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Reparar [Requer 1 sobrevivente com pelo menos 7 inteligência, 5 Circuitos, 5 Materiais de Construção]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}

		} else if (eventNumber == 241) {
			
			// Event 241 is the return to the damaged centre. It checks the same three requirements
			// as event 240 and changes only the body text.
			if (thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastOneCharWithIntelligence (7) == false || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastMaterials (5) == false || thisCharacter.GetComponent<CharacterGroup> ().HasAtLeastCircuits (5) == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [1];
			
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "你又回到了医院顶层受损的通讯中心。";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 修理 [需要1名智慧不低于7的幸存者，另外还需要5电线，5建筑材料]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 离开。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Volviste al centro de comunicación dañado en la parte superior del edificio de un hospital.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Reparación [Requiere 1 sobreviviente con al menos 7 Inteligencia, 5 Circuitos, 5 Materiales de Construcción]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "Você voltou ao centro de comunicações danificado no topo de um hospital.";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Reparar [Requer 1 sobrevivente com pelo menos 7 inteligência, 5 Circuitos, 5 Materiais de Construção]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ignorar";				
			}

		} else if (eventNumber == 242) {

			// Event 242: the military has only one helicopter left. There are two replies, neither
			// gated. The clip plays before the layout changes, and since it does not depend on the
			// panel, that order has no visible effect.
			militaryContactRadioNoChatSound.Play();

			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n能听到吗！？幸存者，我们只剩下一架用来疏散撤离的直升机了，真的很抱歉，如今还有活人实在超出了我们的预料，我们不能冒险，万分抱歉。\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 求你了，我们得离开这里。";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 去死吧！";
				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¿Hola? Sobrevivientes, lo sentimos mucho, pero solo nos queda un helicóptero para las evacuaciones. No esperábamos que alguien estuviera vivo en este momento. No podemos arriesgarnos, lo sentimos mucho.\n*** *** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Por favor, necesitamos evacuación.";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. ¡Vete al infierno!";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nOlá !? Sobreviventes, sentimos muito, mas só temos um helicóptero para as evacuações. Não esperávamos que alguém estivesse vivo neste momento. Não podemos arriscar, sentimos muito.\n*** INTERFERÊNCIA DE RÁDIO ***";
			EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Por favor, precisamos de evacuação.";
			EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Vá para o inferno!";
			}

		} else if (eventNumber == 243) {
			
			// Event 243: the military asks for the lab research in exchange for rescue. There is a
			// single "agree" option, which is why children 5 and 6 both go off.
			militaryContactRadioNoChatSound.Play();

			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n我就不绕圈子了，有名研究员在自己的实验室里留下了解药相关的重要情报，只要你们能得到它，我们就去救你们。 \n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 一言为定。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¿Voy a ser sincero con usted, un investigador que estaba cerca de algún tipo de cura dejó información importante en su laboratorio. Si puedes recuperar esta preciosa información, iremos a rescatarte.\n*** *** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. De acuerdo.";
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nSerei sincero com você, um cientista que estava perto de algum tipo de cura deixou informações importantes em seu laboratório. Se você puder recuperar essas informações preciosas, nós os resgataremos.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. De acordo.";
			}

		} else if (eventNumber == 244) {
			
			// Event 244: the military asks whether the research has been recovered.
			militaryContactRadioNoChatSound.Play();

			// Claiming to have the research depends on HasTheResearchInformation for
			// thisCharacter's group. Without it, the first option is darkened and only "not yet"
			// can be clicked.
			if (thisCharacter.GetComponent<CharacterGroup> ().HasTheResearchInformation () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n你们拿到研发情报了吗？\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 拿到了。 [已获得研发情报]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 还没有。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¿Sobrevivientes, ¿tienen la información de la investigación?\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Tenemos la información. [Se requiere Información de Investigación]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Todavía no.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nSobreviventes, você tem as informações da pesquisa?\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Nós temos a informação. [Informações de Pesquisa necessárias]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ainda não.";				
			}

		} else if (eventNumber == 245) {
			
			// Event 245: the helicopter is dispatched with no arrival time. There is one
			// "Continue" option and the same sprite as the other helicopter contact events.
			militaryContactRadioNoChatSound.Play();

			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (5).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n很好！我们这就派出救援直升机！不过时间难以预估，坚持住。\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 继续。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¿¡Correcto! ¡Enviaremos nuestro helicóptero ahora mismo! ETA desconocida, solo espera.\n*** *** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nCerto! Vamos despachar nosso helicóptero agora mesmo! ETA desconhecido, apenas aguente firme.\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Continuar.";				
			}
			
		} else if (eventNumber == 246) {
			
			// Event 246: the helicopter has arrived and the crew calls everyone aboard.
			militaryContactRadioNoChatSound.Play();

			// Boarding uses the same research check as event 244, so a group without the research
			// can only pick "not yet" here as well.
			if (thisCharacter.GetComponent<CharacterGroup> ().HasTheResearchInformation () == false) {
				EventPanel.transform.GetChild (4).GetComponent<Image> ().raycastTarget = false;
				EventPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color(24.0f/255.0f, 24.0f/255.0f, 24.0f/255.0f);
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().color = new Color(66.0f/255.0f, 66.0f/255.0f, 66.0f/255.0f);
			}
			
			EventPanel.transform.GetChild (0).gameObject.SetActive (false);
			EventPanel.transform.GetChild (2).gameObject.SetActive (false);
			EventPanel.transform.GetChild (1).gameObject.SetActive (false);
			EventPanel.transform.GetChild (6).gameObject.SetActive (false);
			EventPanel.transform.GetChild (7).gameObject.SetActive (true);
			
			EventPanel.transform.GetChild (3).GetComponent<Image> ().sprite = EventSprites [8];
			if (language == Language.Chinese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** 无线电干扰 ***\n走走走！快上来！\n*** 无线电干扰 ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. 上去。 [已获得研发情报]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. 还没有。";				
			}
			if (language == Language.Spanish) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERENCIA DE RADIO ***\n¡Vamonos! ¡Vamonos! ¡Entra!\n*** INTERFERENCIA DE RADIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Entra. [Se requiere Información de Investigación]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Todavía no.";				
			}
			if (language == Language.Portuguese) {
				EventPanel.transform.GetChild (7).GetComponent<Text> ().text = "*** INTERFERÊNCIA DE RÁDIO ***\nVamos lá! Vamos lá! Entrar!\n*** INTERFERÊNCIA DE RÁDIO ***";
				EventPanel.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = "1. Nós temos a informação. [Informações de Pesquisa necessárias]";
				EventPanel.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = "2. Ainda não.";				
			}

		}
	}

}
