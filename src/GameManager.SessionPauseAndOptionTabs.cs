/*
 * Fills the in-game quest detail and session info panels, and switches the pause menu's option
 * tabs. SelectedQuest clears the detail view under ExtraInfoObjectiveHolder. It then writes the
 * title, description and seven objective rows in the current language, using the two private text
 * lookups. After that it reveals rows and their condition markers step by step, based on
 * encampment contents and GetQuests entries. RefreshSessionInfo shows the session tab and writes
 * the difficulty and world options as text. PressPauseButton hides the gameplay panels and opens
 * the settings tab, and each Press tab method shows one holder and refreshes it. Every element is
 * reached by fixed child indices, so the panel hierarchies must keep the order used here.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Shows the detail view (child 2 of ExtraInfoObjectiveHolder) for quest 0 or 1. In that view,
	/// child 1 is the title image with its text at child 0, and child 2 is the description.
	/// Children 3 to 9 are the objective rows for objectives 0 to 6. Each row's child 0/0 is its
	/// condition marker, which the code turns on when the objective counts as met. Any other quest
	/// number leaves all rows hidden and the texts unchanged.
	/// </summary>
	public void SelectedQuest(int questNumberSelected){
		
		// Stored before any UI change; the switch below reads this field rather than the
		// parameter.
		mainQuestSelected = questNumberSelected;

		// Every row and marker is switched off before the switch, and the case blocks only ever
		// turn things on. Without this reset, rows and markers from a previously selected quest
		// would stay visible.
		ExtraInfoObjectiveHolder.transform.GetChild (2).gameObject.SetActive (true);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild (2).GetChild (4).gameObject.SetActive (false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(false);

		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
		//condition, start with false
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(false);

		// Row 3's marker is cleared here as well. Row 3 itself, hidden above, stays hidden until a
		// case re-enables it.
		ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(false);

		switch (mainQuestSelected) {
			// Quest 0 reveals its objectives as a chain: each later row appears only once
			// encampment contents or a GetQuests entry show that the earlier step is done.
			case 0:

				// Copies the sprite of the first quest entry in the list panel (child 1 of the
				// holder) into the detail title. The next line copies that entry's label text, so
				// the header matches the entry the player picked.
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ExtraInfoObjectiveHolder.transform.GetChild (1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite;
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text;

				//number = zero for QUEST DESCRIPTION
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = GetQuestDescription(0);

				//number = 1 for OBJECTIVE NUMBER 01: setup radio tower
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (3).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,0);
				//number = 2 for OBJECTIVE NUMBER 02: collect 3 satellite dishes and place it into you encampment storage
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (4).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,1);
				//number = 3 for OBJECTIVE NUMBER 03: find a military code and place it into your encampmment storage
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (5).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,2);
				//number = 4 for OBJECTIVE NUMBER 04: find a transmissor and place it into your encampment storage
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (6).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,3);
				//number = 5 for OBJECTIVE NUMBER 05: contact the military
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (7).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,4);
				//number = 6 for OBJECTIVE NUMBER 06: clear the runway
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (8).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,5);
				//number = 7 for OBJECTIVE NUMBER 07: be rescued
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (9).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(0,6);
				// Row 3 is visible for quest 0 whatever the progress.
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (3).gameObject.SetActive (true);
				// Without a built encampment nothing more changes, leaving only row 3 visible and
				// unmarked.
				if (mapGenerator.HasPlayerBuiltAnEncampment ()) {
					GameObject playerEncampmentLocation = mapGenerator.GetPlayerEncampment ();
					// A radio tower at the encampment marks row 3 and opens rows 4 to 6 together.
					// Each of those three is then marked by its own count check below.
					if (playerEncampmentLocation.GetComponent<Location> ().HasRadioTower ()) {
						ExtraInfoObjectiveHolder.transform.GetChild (2).GetChild (3).GetChild(0).GetChild(0).gameObject.SetActive (true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (4).gameObject.SetActive (true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (5).gameObject.SetActive (true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (6).gameObject.SetActive (true);
						// Thresholds are at least 3 satellite dishes, 1 military code and 1
						// transmissor stored at the encampment. Example: 2 dishes, 1 code, 0
						// transmissors and no advanced tower leaves rows 3 to 6 visible, markers
						// on rows 3 and 5 only, and row 7 hidden.
						if (playerEncampmentLocation.GetComponent<Location> ().GetNumberOfSatDishes () >= 3) {
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (4).GetChild(0).GetChild(0).gameObject.SetActive (true);
						}
						if (playerEncampmentLocation.GetComponent<Location> ().GetNumberOfMilitaryCodes () >= 1) {
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (5).GetChild(0).GetChild(0).gameObject.SetActive (true);
						}
						if (playerEncampmentLocation.GetComponent<Location> ().GetNumberOfTransmissor () >= 1) {
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (6).GetChild(0).GetChild(0).gameObject.SetActive (true);
						}
						// Rows 4 to 6 are marked and row 7 is shown when all three counts are met
						// or when the encampment reports an advanced radio tower. With the
						// advanced tower, the markers are set even if the stored counts are below
						// the thresholds.
						if ((playerEncampmentLocation.GetComponent<Location> ().GetNumberOfSatDishes () >= 3 &&
							playerEncampmentLocation.GetComponent<Location> ().GetNumberOfMilitaryCodes () >= 1 &&
							playerEncampmentLocation.GetComponent<Location> ().GetNumberOfTransmissor () >= 1)
							|| playerEncampmentLocation.GetComponent<Location> ().GetHasAdvancedRadioTower () == true) {
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (4).GetChild(0).GetChild(0).gameObject.SetActive (true);
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (5).GetChild(0).GetChild(0).gameObject.SetActive (true);
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (6).GetChild(0).GetChild(0).gameObject.SetActive (true);
							ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (7).gameObject.SetActive (true);

							// The next three checks each read their own GetQuests entry and do not
							// test each other. Entry 1 equal to 2 or 3 marks row 7 and shows row
							// 8. Entry 3 non-zero marks row 8 and shows row 9. Entry 5 non-zero
							// marks row 9. All three sit inside the tower and collection
							// conditions, so without those, rows 7 to 9 never change.
							if (GetQuests () [1] == 2 || GetQuests () [1] == 3) {
								ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (7).GetChild(0).GetChild(0).gameObject.SetActive (true);
								ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (8).gameObject.SetActive (true);
							}
							if (GetQuests () [3] != 0) {
								ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (8).GetChild(0).GetChild(0).gameObject.SetActive (true);
								ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (9).gameObject.SetActive (true);
							}

							if (GetQuests () [5] != 0) {
								ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (9).GetChild(0).GetChild(0).gameObject.SetActive (true);

							}
						}
					}
				}
				break;
			case 1:

				// Same header copy as quest 0, but taken from the second list entry (child 1
				// instead of child 0).
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetComponent<Image>().sprite = ExtraInfoObjectiveHolder.transform.GetChild (1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().sprite;
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text;

				//number = zero for QUEST DESCRIPTION
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = GetQuestDescription(1);

				//number = 1 for OBJECTIVE NUMBER 01: explore hospital
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (3).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,0);
				//number = 2 for OBJECTIVE NUMBER 02: fix communications center
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (4).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,1);
				//number = 3 for OBJECTIVE NUMBER 03: transmit
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (5).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,2);
				//number = 4 for OBJECTIVE NUMBER 04: get the research info at the research center
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (6).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,3);
				//number = 5 for OBJECTIVE NUMBER 05: transmit while holding the research info
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (7).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,4);
				//number = 6 for OBJECTIVE NUMBER 06: waiting for the helicopter
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (8).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,5);
				//number = 7 for OBJECTIVE NUMBER 07: escape alive
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild (9).GetComponent<Text>().text = GetObjectiveNumberAccordingToQuest(1,6);

				// Row 3 is visible for quest 1 whatever the progress.
				ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
				// Going past row 3 needs entry 6 to be non-negative and the city location's
				// GetLocation2ExploredValue to be at least 5. Once both hold, row 3 is marked and
				// row 4 shown whatever entry 6 holds. A value of entry 6 that no block below lists
				// (0, 1 or 5, for example) leaves the panel at that stage.
				if (GetQuests () [6] >= 0 && mapGenerator.GetLocationWithThePoint (mapGenerator.GetCityPoint ()).GetComponent<Location> ().GetLocation2ExploredValue () >= 5) {
					ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);

					ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
					// The blocks below are separate ifs, not else-ifs, and each matching block
					// re-applies every earlier row and marker itself. One value of entry 6
					// therefore produces the whole cumulative display. Entry 6 equal to 2 marks
					// row 4 and shows row 5.
					if (GetQuests () [6] == 2) {
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
					}
					// Entry 6 equal to 3 marks rows 4 and 5 and shows row 6.
					if (GetQuests () [6] == 3) {
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
					}
					// Runs together with the block above when entry 8 is also 2, adding the marker
					// on row 6 and showing row 7. Example: entry 6 = 3 and entry 8 = 2 ends with
					// rows 3 to 7 visible and markers on rows 3 to 6.
					if (GetQuests () [6] == 3 && GetQuests()[8] == 2) {
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
					}
					// Entry 6 equal to 4 marks rows 4 to 7 and shows row 8, without checking entry
					// 8.
					if (GetQuests () [6] == 4) {
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
					}
					// With entry 6 at 4, row 8 is also marked and row 9 shown once entry 7 reaches
					// the turn count returned by GetMaxTurnsEvacuationFInal2. If that returns 10,
					// for instance, entry 7 at 9 keeps row 9 hidden and entry 7 at 10 shows it.
					if (GetQuests () [6] == 4 && GetQuests () [7] >= mapGenerator.GetMaxTurnsEvacuationFInal2 ()) {
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
					}
					// Entry 6 equal to 6 marks every row from 4 to 9; this is the only block that
					// marks row 9.
					if (GetQuests () [6] == 6) {

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);

						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
						ExtraInfoObjectiveHolder.transform.GetChild(2).GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(true);
					}
				}
				break;
		}
	}

	/// <summary>
	/// Plays the click and hides the whole extra information panel. The holders inside keep their
	/// own active state for the next time it opens.
	/// </summary>
	public void CloseExtraInfoPanel(){
		soundClickSelect.Play ();
		ExtraInformationPanel.SetActive (false);
	}

	/// <summary>
	/// Returns the quest summary for quest 0 or 1 in the current language. Only Chinese, Spanish
	/// and Portuguese have text here, so any other language or quest number returns the initial
	/// value set below.
	/// </summary>
	private string GetQuestDescription(int questFinalNumber){

		string questDescription = "";

		// The language checks are sequential ifs; language holds one value, so at most one
		// assignment runs per case.
		switch (questFinalNumber) {

			case 0:
				if (language == Language.Chinese) {
					questDescription = "想办法联系军方获得救援，借助无线电或许是最佳方案。";
				}
				if (language == Language.Spanish) {
					questDescription = "Encuentre una manera de contactar a los militares para obtener rescate, a través de la radio es la mejor opción.";
				}
				if (language == Language.Portuguese) {
					questDescription = "Encontre uma maneira de entrar em contato com os militares para obter resgate, pelo rádio pode ser a melhor opção.";
				}
				break;
			case 1:
				if (language == Language.Chinese) {
					questDescription = "想办法获得应急机构的救援，去城市中探索医疗设施或许会是最好的办法。";
				}
				if (language == Language.Spanish) {
					questDescription = "Encuentre una manera de ser rescatado por los servicios de emergencia, explorando las instalaciones médicas en una ciudad, es la mejor opción.";
				}
				if (language == Language.Portuguese) {
					questDescription = "Encontre uma maneira de ser resgatado pelos serviços de emergência, explorar as instalações médicas em uma cidade pode ser a melhor opção.";
				}
				break;
			}
		
		return questDescription;
	}

	/// <summary>
	/// Returns the text for one objective row. questFinalNumber picks the quest (0 or 1) and
	/// objectiveNumber the objective (0 to 6), which SelectedQuest places in rows 3 to 9. Any
	/// quest, objective or language not listed falls through to the initial value.
	/// </summary>
	private string GetObjectiveNumberAccordingToQuest(int questFinalNumber, int objectiveNumber){

		string objectiveNumberString = "";

		// The outer switch selects the quest and the inner switch the objective. Each inner case
		// checks the language the same way GetQuestDescription does.
		switch (questFinalNumber) {

		case 0:
			switch (objectiveNumber) {
			case 0:
				if (language == Language.Chinese) {
					objectiveNumberString = "建造无线电塔。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Construye la torre de radio.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Construa a torre de rádio.";
				}
				break;
			case 1:
				if (language == Language.Chinese) {
					objectiveNumberString = "找到3个卫星天线并存放在营地里。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Encuentra 3 antenas parabólicas y guárdalas en el campamento.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Encontre 3 antenas parabólicas e guarde-as no acampamento.";
				}
				break;
			case 2:
				if (language == Language.Chinese) {
					objectiveNumberString = "找到军事代码并存放在营地里。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Encuentra códigos militares y guárdalos en el campamento.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Encontre códigos militares e guarde-os no acampamento.";
				}
				break;
			case 3:
				if (language == Language.Chinese) {
					objectiveNumberString = "找到高级无线电传输器并存放在营地里。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Encuentre un transmisor de radio avanzado y guárdelo en el campamento.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Encontre um transmissor de rádio avançado e guarde-o no acampamento.";
				}
				break;
			case 4:
				if (language == Language.Chinese) {
					objectiveNumberString = "联络军方并说服他们救援你们。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Contacta a los militares y convencelos para que te rescaten.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Entre em contato com os militares e convença-os a resgatá-lo.";
				}
				break;
			case 5:
				if (language == Language.Chinese) {
					objectiveNumberString = "清除跑道让飞机安全着陆。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Despeje la pista de escombros para permitir que el avión aterrice.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Limpe a pista de destroços para permitir que o avião aterre.";
				}
				break;
				case 6:
					if (language == Language.Chinese) {
						objectiveNumberString = "获得救援！";
					}
					if (language == Language.Spanish) {
						objectiveNumberString = "¡Sea rescatado!";
					}
					if (language == Language.Portuguese) {
						objectiveNumberString = "Seja resgatado!";
					}
					break;
			}
			break;

		// Quest 1 objectives, in the same order as rows 3 to 9 of the detail view.
		case 1:
			switch (objectiveNumber) {
			case 0:
				if (language == Language.Chinese) {
					objectiveNumberString = "探索医疗设施寻求救援。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Explore las instalaciones médicas para una opción de rescate.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Explore instalações médicas para uma opção de resgate.";
				}
				break;
			case 1:
				if (language == Language.Chinese) {
					objectiveNumberString = "修理医院的通讯中心";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Reparar el centro de comunicaciones en el Hospital.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Repare o centro de comunicações do Hospital Mercy";
				}
				break;
			case 2:
				if (language == Language.Chinese) {
					objectiveNumberString = "利用通讯中心建立联络。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Use el Centro de comunicaciones para hacer contacto.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Use o Centro de Comunicações para fazer contato.";
				}
				break;
			case 3:
				if (language == Language.Chinese) {
					objectiveNumberString = "在研究中心获得Z研究情报。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Obtenga la información de investigación Z en el Centro de investigación.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Obtenha as informações da pesquisa Z no Centro de Pesquisa.";
				}
				break;
			case 4:
				if (language == Language.Chinese) {
					objectiveNumberString = "建立联络的同时获得Z研究情报。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Póngase en contacto mientras posee la información de investigación Z.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Faça contato enquanto na posse das Informações de Pesquisa Z.";
				}
				break;
			case 5:
				if (language == Language.Chinese) {
					objectiveNumberString = "等待救援直升机。";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "Espera al helicóptero de rescate.";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Aguarde o helicóptero de resgate.";
				}
				break;
			case 6:
				if (language == Language.Chinese) {
					objectiveNumberString = "获得救援！";
				}
				if (language == Language.Spanish) {
					objectiveNumberString = "¡Sea rescatado!";
				}
				if (language == Language.Portuguese) {
					objectiveNumberString = "Seja resgatado!";
				}
				break;

			default:
				break;
			}
			break;
		}
		return objectiveNumberString;
	}


	/// <summary>
	/// Switches the extra info panel to the session tab by hiding the objective, groups-location
	/// and survival-book holders. It then refills the session fields, so they reflect the current
	/// settings each time the tab opens.
	/// </summary>
	public void RefreshSessionInfo(){

		ExtraInfoObjectiveHolder.SetActive (false);
		ExtraInfoGroupsLocationHolder.SetActive (false);
		ExtraInfoSurvivalBookHolder.SetActive (false);
		ExtraInfoSessionInfoHolder.SetActive (true);

		RefreshSessionInformation ();
	}

	/// <summary>
	/// Writes each session setting into child 0 of a fixed row of ExtraInfoSessionInfoHolder. Rows
	/// 1 to 7 hold difficulty, starting camp, NPC encampments, NPC respawn, plane drops, item
	/// scarcity and zombie density. The numeric settings map 0, 1 and 2 to localization keys; a
	/// value outside that range leaves the row's previous text in place.
	/// </summary>
	private void RefreshSessionInformation(){
		//fill in game difficulty
		if (gameDifficulty == 0) {
			// gameDifficulty 0, 1 and 2 map to the easy, normal and hard keys.
			ExtraInfoSessionInfoHolder.transform.GetChild(1).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("easy");
		}
		if (gameDifficulty == 1) {
			ExtraInfoSessionInfoHolder.transform.GetChild(1).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("normal");
		}
		if (gameDifficulty == 2) {
			ExtraInfoSessionInfoHolder.transform.GetChild(1).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("hard");
		}

		//fill in starting camp
		if (forcePlayerSetEncampment == true) {
			// The ON and OFF labels are literal strings and, unlike the numeric settings, do not
			// pass through LocalizationManager.
			ExtraInfoSessionInfoHolder.transform.GetChild(2).GetChild(0).GetComponent<Text> ().text = "ON";
		} else {
			ExtraInfoSessionInfoHolder.transform.GetChild(2).GetChild(0).GetComponent<Text> ().text = "OFF";
		}
		//fill in NPC encampments
		ExtraInfoSessionInfoHolder.transform.GetChild(3).GetChild(0).GetComponent<Text> ().text = "" + npcSurvivorEncampments;

		//fill in NPC respawn
		if (npcRespawn == true) {
			ExtraInfoSessionInfoHolder.transform.GetChild(4).GetChild(0).GetComponent<Text> ().text = "ON";
		} else {
			ExtraInfoSessionInfoHolder.transform.GetChild(4).GetChild(0).GetComponent<Text> ().text = "OFF";
		}

		//fill in plane supply drops
		if (planeDrops == true) {
			ExtraInfoSessionInfoHolder.transform.GetChild(5).GetChild(0).GetComponent<Text> ().text = "ON";
		} else {
			ExtraInfoSessionInfoHolder.transform.GetChild(5).GetChild(0).GetComponent<Text> ().text = "OFF";
		}
		//fill in Item Scarcity
		if (itemQuantity == 0) {
			// Item scarcity runs rare, standard, abundant for 0 to 2. Zombie density below reuses
			// the standard key for its lowest value, 0.
			ExtraInfoSessionInfoHolder.transform.GetChild(6).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("rare");
		}
		if (itemQuantity == 1) {
			ExtraInfoSessionInfoHolder.transform.GetChild(6).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("standard");
		}
		if (itemQuantity == 2) {
			ExtraInfoSessionInfoHolder.transform.GetChild(6).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("abundant");
		}

		//fill in Zombie density
		if (zombieQuantity == 0) {
			ExtraInfoSessionInfoHolder.transform.GetChild(7).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("standard");
		}
		if (zombieQuantity == 1) {
			ExtraInfoSessionInfoHolder.transform.GetChild(7).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("high");
		}
		if (zombieQuantity == 2) {
			ExtraInfoSessionInfoHolder.transform.GetChild(7).GetChild(0).GetComponent<Text> ().text = LocalizationManager.instance.GetLocalizedValue ("apocalyptic");
		}
	}

	/// <summary>
	/// These four getters return their fields unchanged; nothing in this file writes those fields.
	/// </summary>
	public bool GetHasAutoStore(){
		return hasAutoStore;
	}

	public bool GetHasAutoUnequip(){
		return hasAutoUnequip;
	}

	public bool GetHasTooltips(){
		return hasShowTooltips;
	}

	public float GetCurrentScaleFactor(){
		return currentScaleFactor;
	}

	/// <summary>
	/// Opens the pause menu. It first hides the four tutorial tooltips and the inventory, group,
	/// location, encampment and store panels, then shows OptionsPanel on the settings tab.
	/// </summary>
	public void PressPauseButton(){

		TooltipsTutorialLocation.SetActive (false);
		TooltipsTutorialEncampment.SetActive (false);
		TooltipsTutorialAssignJob.SetActive (false);
		TooltipsTutorialAfterAmputation.SetActive (false);

		InventoryUI.SetActive (false);
		SplitJoinGroupPanel.SetActive (false);
		LocationPanel.SetActive (false);
		EncampmentManagerPanel.SetActive (false);
		StoreAtCampPanel.SetActive (false);

		soundClickSelect.Play();
		OptionsPanel.SetActive (true);
		OptionsVideoHolder.SetActive (false);
		OptionsSoundHolder.SetActive (false);
		OptionsSettingsHolder.SetActive (true);
		// PressOptionsSettings repeats the three holder toggles above, plays the click a second
		// time and refreshes the settings tab, so the tab opens with current values.
		PressOptionsSettings ();
	}

	/// <summary>
	/// Only hides OptionsPanel; the panels and tooltips hidden by PressPauseButton are not shown
	/// again here.
	/// </summary>
	public void PressClosePausePanel(){
		soundClickSelect.Play();
		OptionsPanel.SetActive (false);
	}

	/// <summary>
	/// Each tab method plays the click, shows its own holder, hides the other two, and then calls
	/// its refresh method. After any of them, exactly one of the video, sound and settings holders
	/// is active.
	/// </summary>
	public void PressOptionsSettings(){
		soundClickSelect.Play();
		OptionsVideoHolder.SetActive (false);
		OptionsSoundHolder.SetActive (false);
		OptionsSettingsHolder.SetActive (true);

		RefreshOptionsSettings ();
	}

	public void PressOptionsVideo(){
		soundClickSelect.Play();
		OptionsVideoHolder.SetActive (true);
		OptionsSoundHolder.SetActive (false);
		OptionsSettingsHolder.SetActive (false);

		// The refresh runs after the video holder is activated, so it works on the visible tab.
		RefreshOptionsVideo ();
	}

	/// <summary>
	/// Audio tab, shown through OptionsSoundHolder and refreshed by RefreshOptionsAudio.
	/// </summary>
	public void PressOptionsAudio(){
		soundClickSelect.Play();
		OptionsVideoHolder.SetActive (false);
		OptionsSoundHolder.SetActive (true);
		OptionsSettingsHolder.SetActive (false);

		RefreshOptionsAudio ();
	}
}
