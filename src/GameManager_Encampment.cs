
/*
 * Updates the encampment screen when the player selects one of the camp's building slots. It plays
 * a click sound, highlights the chosen slot button, and fills the information box with a localized
 * title and description. Some descriptions change with the current location's upgrade flags. It
 * then reads the location's Location component to decide which action panel to show: repair, the
 * building's working panels, assigning builders to work in progress, or build costs. The selected
 * slot index is kept in currentEncampmentBuildingOpen, which the later panel logic and the refresh
 * calls read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    #region Encampment
    /// <summary>
    /// Click handler for slot buildingNumber. The value is used directly as an index into
    /// EncampmentBuildings, so it must lie within that array. The switch has text for 0 through 15;
    /// any other valid index changes no text. The method assumes auxCurrentLocation already points
    /// at the camp being viewed and that it carries a Location component, which is fetched again
    /// for every query.
    /// </summary>
    public void OnMouseClick_PressEncampmentBuilding(int buildingNumber)
    {
        // Starts the sound only when it is not already playing, so a quick run of clicks does not
        // restart the same clip.
        if (!soundClickSelect.isPlaying)
        {
            soundClickSelect.Play();
        }

        // These four upgrade flags are read once, before any UI changes. Three of them pick
        // upgraded titles and texts for slots 3, 8 and 15, and the radio flag changes the title of
        // slot 14.
        bool hasRadioTower = auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower();
        bool hasWall = auxCurrentLocation.GetComponent<Location>().GetHasConcreteWall();
        bool hasHouses = auxCurrentLocation.GetComponent<Location>().GetHasConcreteHouses();
        bool hasTower = auxCurrentLocation.GetComponent<Location>().GetHasAdvancedWaterTower();

        // Resets every slot button to its unselected look: child 0 is hidden and the child 1 label
        // is turned white. Without this, the slot chosen earlier would stay highlighted next to
        // the new one.
        for (int i = 0; i < EncampmentBuildings.Length; i++)
        {
            EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
            EncampmentBuildings[i].transform.GetChild(1).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Opens the information box and hides its child 3 by default. Only slots 3, 8 and 15 turn
        // child 3 back on, and only when the base building exists without its upgrade.
        EncampmentBuildingsInformation.SetActive(true);
        EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);

        // Marks the clicked slot by showing its child 0 and tinting its label with a colour that
        // has no blue component. Together with the reset loop, this means exactly one slot looks
        // selected.
        EncampmentBuildings[buildingNumber].transform.GetChild(0).gameObject.SetActive(true);
        EncampmentBuildings[buildingNumber].transform.GetChild(1).GetComponent<Text>().color = new Color(1.0f, 0.80784315f, 0.0f);
        // Stored before the panel branches below, which query the location with this field rather
        // than with the parameter. The two always hold the same value inside this call.
        currentEncampmentBuildingOpen = buildingNumber;

        
        // When tooltips are on and the assign-job tutorial has not been shown yet, the encampment
        // tooltip is swapped for the assign-job one. In every other case both are hidden. This
        // method never sets alreadyShowTutorialAssignJob itself.
        if (hasShowTooltips)
        {
            if (!alreadyShowTutorialAssignJob)
            {
                TooltipsTutorialEncampment.SetActive(false);
                TooltipsTutorialAssignJob.SetActive(true);
            }
            else
            {
                TooltipsTutorialEncampment.SetActive(false);
                TooltipsTutorialAssignJob.SetActive(false);
            }
            
        }
        else
        {
            TooltipsTutorialEncampment.SetActive(false);
            TooltipsTutorialAssignJob.SetActive(false);
        }
        // Each case writes child 0 (title) and child 1 (description) of the information box. Only
        // the Chinese, Spanish and Portuguese branches assign text, so for any other language
        // value both labels keep whatever they showed before. Descriptions use rich-text colour
        // tags to tint the bonus figures.
        switch (buildingNumber)
        {
            // Slot 0 has fixed text with no dependence on location state.
            case 0:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "金属罐&电线";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "营地<color=#ffdb00>+1视野</color>";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Latas y alambres";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión</color> para el acampamiento";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Latas e fio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão</color> para o acampamento";
                }
                break;
            // Slot 1's description names both the sight and the attack-range bonus, and mentions
            // that guards can be assigned. Its working panel is opened further down, under the
            // watchtower check.
            case 1:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "瞭望塔";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "营地<color=#ffdb00>+1 视野和攻击范围</color>\n可分配哨兵获得攻击加成";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "torre de vigilancia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión y rango de ataque</color> para el acampamiento\nPuede asignar guardias para una bonificación de ataque";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "torre de vigia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão e Alcance de Ataque</color> para o acampamento\nPode designar guardas para um bônus de ataque";
                }

                break;
            // Slot 2 has fixed text, like slot 0.
            case 2:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "运动感应器";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "营地<color=#ffdb00>+1视野</color>";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Sensores de movimiento";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión</color> para el acampamiento";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Sensores de movimento";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão</color> para o acampamento";
                }
                break;
            case 3:
                // The defence figure shown depends on the wall upgrade. It is 200 without the
                // concrete wall flag; with hasWall true it becomes 500, so the Spanish text reads
                // "+500 de Defesa".
                int defenseBonus = 200;
                if (hasWall)
                {
                    defenseBonus = 500;
                }
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "木墙";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defenseBonus + "防御</color>：防御营地时有效";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "muros de madera";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defenseBonus + " de Defesa</color> mientras defiendes el campamento";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Muros de madeira";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defenseBonus + " Defesa</color> enquanto defende o acampamento";
                }
                // Shows child 3 only when the base wall is built but not yet upgraded. Once
                // hasWall is true, the title written above is replaced by the upgrade name from
                // GetUpgradeBuildingName(3), while the description keeps the 500 figure.
                if (!hasWall && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(buildingNumber))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if (hasWall)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text =GetUpgradeBuildingName(3);
                }
                break;
            // Slot 4 states a fixed defence value and a chance-based effect, with no upgrade
            // check.
            case 4:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "钉刺墙";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "防守营地时<color=#ffdb00>+150防御</color>\n丧尸有较小的几率被刺中";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "muro de espetos";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+150 de Defesa</color> mientras defiendes el campamento\nbaja probabilidad de que los zombis se queden clavados";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Muros de Espetos";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+150 Defesa</color> enquanto defende o acampamento\nbaixa chance de zumbis ficarem cravados";
                }
                break;
            // Slot 5 has fixed text. Its defence figure is written directly into the string.
            case 5:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "铁丝网";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "营地<color=#ffdb00>+300防御</color>";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca de alambre";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+300 de Defesa</color> para el acampamiento";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca de arame";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+300 Defesa</color> para o acampamento";
                }
                break;
            // Slot 6 only sets title and description here. Its power status line is handled after
            // the switch because it depends on whether slot 9 is built.
            case 6:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "电网";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "丧尸有很高的触电几率";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca electrica";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Alta probabilidad de que los zombis se electrocutem";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Cerca eletrica";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Alta chance de zumbis serem electrocutados";
                }
                break;
            // Slot 7 has fixed text with no upgrade check.
            case 7:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "陷阱";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "丧尸有较低的几率触发陷阱";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Trampas de tierra";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Baja probabilidad de que los zombis desencadenen la trampa";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Armadilhas Terrestres";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Baixa chance de zumbis acionarem as armadilhas";
                }
                break;
            // Slot 8 follows the same pattern as slot 3, but the description does not change with
            // the upgrade. Only the title switches to GetUpgradeBuildingName(8) when hasHouses is
            // true.
            case 8:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Wooden houses";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "能让幸存者获得充足的休息，能缓慢恢复生命值和士气";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Casas de madera";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Permite a los supervivientes tener un decente descanso, recuperara lentamente la salud y la moral";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Casas de madeira";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Permite que os sobreviventes tenham um descanso decente, recuperando lentamente a vida e a moral";
                }

                // As with the wall, child 3 appears for a built but un-upgraded slot 8. An unbuilt
                // slot 8 leaves child 3 hidden from the earlier default.
                if (!hasHouses && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(buildingNumber))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if (hasHouses)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(8);
                }
                break;
            // Slot 9's text describes power production. Slot 6's status line tests whether this
            // slot exists.
            case 9:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "太阳能板";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "白天能产生电能";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Paneles solares";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produce electricidad durante el dia";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Paineis solares";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "produz electricidade enquanto dia";
                }
                break;
            // Slots 10 and 11 share the training panel below and differ only in which of its
            // children are shown.
            case 10:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "gym";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "能让幸存者训练力量，速度和体质";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "gimnasio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Entrenar los sobrevivientes en fuerza, velocidad y resistencia";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Academia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Treinar sobreviventes em força, velocidade e resistencia";
                }

                break;
            case 11:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Library";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "训练幸存者的专注和智慧";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Biblioteca";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Entrenar los sobrevivientes en el enfoque y inteligencia";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Biblioteca";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Treinar sobreviventes em foco e inteligência";
                }

                break;
            // Slots 12 and 13 share EncampmentArmouryPanel when working. Their texts here are
            // independent of state.
            case 12:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Workshop";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "建造和升级物品";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Taller";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Construir y mejorar objetos";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Oficina";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Construir e aprimorar items";
                }

                break;
            case 13:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratory";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "生产医用品和其他消耗品";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratorio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Crear consumibles médicos y otros consumibles";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratorio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Criar consumíveis médicos e outros consumíveis";
                }

                break;
            case 14:
                // Starts empty so the title has no qualifier unless the radio upgrade flag is set.
                // In Chinese the qualifier goes before the name; in Spanish and Portuguese it is
                // appended after the name, with surrounding spaces.
                string sentence = "";
                if (language == Language.Chinese)
                {
                    if (hasRadioTower)
                    {
                        sentence = "Advanced ";
                    }
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = sentence + "无线电塔";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "宣传你的位置来寻找其他幸存者";
                }
                if (language == Language.Spanish)
                {
                    if (hasRadioTower)
                    {
                        sentence = " Avanzada ";
                    }
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de radio" + sentence;
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Transmitir su ubicación para encontrar otros sobrevivientes";
                }
                if (language == Language.Portuguese)
                {
                    if (hasRadioTower)
                    {
                        sentence = " Avançada ";
                    }
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de rádio" + sentence;
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Transmite a sua localização para encontrar outros sobreviventes";
                }

                break;
            // The water tower text is long because it also tells the player how to place a farm
            // next to the camp.
            case 15:
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "贮水塔";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text =
                    "产出水，能让农场建造在营地旁边。在毗邻营地的区格按建造按钮即可建设农场。";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de Agua";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text =
                    "Produce agua, permite construir campos de cultivo junto al campamento. Párate con un grupo en la casa adyacente al campamento y presiona el botón Construir para poner una granja.";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de água";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text =
                    "Produz água, permite que os campos de cultivo sejam construídos próximos ao acampamento. Coleque um grupo na casa adjacente ao acampamento e pressione o botão Construir para construir uma fazenda.";
                }
                // Same upgrade pattern as slots 3 and 8. Child 3 shows for a built, un-upgraded
                // tower, and hasTower swaps the title to GetUpgradeBuildingName(15).
                if (!hasTower && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(buildingNumber))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if (hasTower)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(15);
                }
                break;
        }
        // Child 2 of the information box is a status line used only by slot 6. Every other slot
        // hides it, so it cannot carry over from a previous slot 6 selection.
        if (buildingNumber == 6)
        {
            EncampmentBuildingsInformation.transform.GetChild(2).gameObject.SetActive(true);
            // The status depends on whether slot 9 exists at this location. Without it the line
            // shows the "requires electricity" text in a dark red; with it, the powered text in a
            // yellow tone. As in the switch, only three languages write text here.
            if (!auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(9))
            {
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "需要电能";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "requiere electricidad";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "requer eletricidade";
                }

                EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().color = new Color(0.6313726f, 0.0f, 0.0f);
            }
            else
            {
                if (language == Language.Chinese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "POWERED";
                }
                if (language == Language.Spanish)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "con electricidad";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "com eletricidade";
                }

                EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().color = new Color(1.0f, 0.84705883f, 0.0f);
            }
        }

        else
        {
            // Hidden for every slot other than 6.
            EncampmentBuildingsInformation.transform.GetChild(2).gameObject.SetActive(false);
        }
        


        // Chooses one of three panel layouts from the location's state for this slot: the building
        // exists; it is under construction (flag equals 1); or neither, meaning it can be built.
        if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
        {
            //LA BUILDING DE ESTA CASILLA EXISTE - BUILDING IS ACTIVE

            EncampmentAssignWorkersBuild.SetActive(false);
            // The construction-assignment, build and repair panels start hidden in the built case.
            // The repair check below may turn the repair and build panels back on.
            EncampmentBuildingsBuildPanel.SetActive(false);
            EncampmentRepairPanel.SetActive(false);

            // A building counts as damaged when its current condition is below half its full
            // condition. For example, with a full condition of 100, a current value of 49 opens
            // the repair layout, while 50 goes to the working panels.
            if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(currentEncampmentBuildingOpen) < auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(currentEncampmentBuildingOpen)/2)
            {
                // In the repair layout every working panel is hidden, so a damaged workshop, gym
                // or radio cannot be used until it is repaired. Child 3 is also hidden here,
                // overriding the upgrade hint that the switch may have turned on.
                EncampmentRepairPanel.SetActive(true);

                EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
                EncampmentAssignWorkersBuild.SetActive(false);
                EncampmentArmouryPanel.SetActive(false);
                EncampmentTrainStatPanel.SetActive(false);
                EncampmentRadioPanel.SetActive(false);
                EncampmentElectricFencePanel.SetActive(false);
                EncampmentWatchTowerPanel.SetActive(false);
                EncampmentWoodHousesRecoverPanel.SetActive(false);
                EncampmentZombieKillsPanel.SetActive(false);
                // The build panel is shown next to the repair panel, and RefreshRepairCosts fills
                // it for the open slot. It runs last, after all the panels have been toggled.
                EncampmentBuildingsBuildPanel.SetActive(true);
                RefreshRepairCosts(currentEncampmentBuildingOpen);
                
            }
            else
            {
                //BUILDING IS WORKING
                if (buildingNumber == 12 || buildingNumber == 13)
                {
                    // Workshop and laboratory share one panel. Children 4 and 5 are always hidden
                    // on open; children 1 and 2 belong to the workshop view and child 3 to the
                    // laboratory view. The matching refresh call runs after its children are
                    // toggled.
                    EncampmentArmouryPanel.SetActive(true);
                    EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
                    EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
                    //WORKSHOP
                    if (buildingNumber == 12)
                    {
                        EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(false);
                        RefreshArmouryPanel();
                    }
                    //LABORATORY
                    if (buildingNumber == 13)
                    {
                        EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(false);
                        EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(false);
                        EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(true);
                        RefreshLabPanel();
                    }

                }
                else
                {
                    // Any other working building hides the shared panel, so it cannot stay open
                    // from an earlier workshop or lab selection.
                    EncampmentArmouryPanel.SetActive(false);
                }

              

                // Gym and library share the training panel. Children 1, 2 and 4 are used for slot
                // 10, and children 3 and 5 for slot 11. The panel and
                // RefreshEncampmentManager(true) are refreshed before those children are toggled.
                if (buildingNumber == 10 || buildingNumber == 11)
                {
                    //Training gym and library
                    EncampmentTrainStatPanel.SetActive(true);
                    RefreshEncampmentTrainStatPanel();
                    RefreshEncampmentManager(true);
                    if (buildingNumber == 10)
                    {
                        EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(false);
                    }
                    if (buildingNumber == 11)
                    {
                        EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(true);
                    }
                }
                else
                {
                    // Each working panel below has its own show or hide step. Selecting any slot
                    // therefore closes the panels of every other slot.
                    EncampmentTrainStatPanel.SetActive(false);
                }

                // The radio panel is shown and refreshed for slot 14 regardless of the upgrade
                // flag. Only the title text earlier depends on that flag.
                if (buildingNumber == 14)
                {
                    //RADIO
                    EncampmentRadioPanel.SetActive(true);
                    RefreshRadioPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentRadioPanel.SetActive(false);
                }

                // Slot 6 gets its own panel here, in addition to the status line set after the
                // switch.
                if (buildingNumber == 6)
                {
                    //Electric Fence
                    EncampmentElectricFencePanel.SetActive(true);
                    RefreshElectricFencePanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentElectricFencePanel.SetActive(false);
                }

                // Slots 4, 6 and 7 call RefreshEncampmentManager(true) but do not set
                // EncampmentZombieKillsPanel in this method. Every other working slot hides that
                // panel here.
                if (buildingNumber == 4 || buildingNumber == 6 || buildingNumber == 7)
                {
                    //WALLS
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentZombieKillsPanel.SetActive(false);
                }

                // The watchtower (slot 1) opens its panel and refreshes it before the manager
                // refresh, as the other working panels do.
                if (buildingNumber == 1)
                {
                    //WATCHTOWER
                    EncampmentWatchTowerPanel.SetActive(true);
                    RefreshWatchTowerPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentWatchTowerPanel.SetActive(false);
                }

                // Slot 8's recovery panel opens whether or not the houses are upgraded; the
                // upgrade only changes the title text.
                if (buildingNumber == 8)
                {
                    //HOUSES
                    EncampmentWoodHousesRecoverPanel.SetActive(true);
                    RefreshWoodHousesRecoverPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentWoodHousesRecoverPanel.SetActive(false);
                }
            }
        }
        else if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(currentEncampmentBuildingOpen) == 1)
        {
            // A value of 1 from GetIsBuildingThisBuilding means construction is in progress. The
            // assign-workers panel replaces every other action panel, and it is refreshed for the
            // open slot before the manager refresh.
            EncampmentAssignWorkersBuild.SetActive(true);
            EncampmentBuildingsBuildPanel.SetActive(false);
            EncampmentRepairPanel.SetActive(false);
            EncampmentArmouryPanel.SetActive(false);
            EncampmentTrainStatPanel.SetActive(false);
            EncampmentRadioPanel.SetActive(false);
            EncampmentElectricFencePanel.SetActive(false);
            EncampmentWatchTowerPanel.SetActive(false);
            EncampmentWoodHousesRecoverPanel.SetActive(false);
            EncampmentZombieKillsPanel.SetActive(false);
            RefreshEncampmentAssignToBuildPanel();
            RefreshEncampmentManager(true);
        }
        else
        {
            //BUILDING THAT CAN BE BUILT
            EncampmentRepairPanel.SetActive(false);
            // The remaining case means the slot is neither built nor under construction. All
            // working, repair and assignment panels are hidden, and the build panel is shown with
            // costs for the open slot.
            EncampmentAssignWorkersBuild.SetActive(false);
            EncampmentArmouryPanel.SetActive(false);
            EncampmentTrainStatPanel.SetActive(false);
            EncampmentWatchTowerPanel.SetActive(false);
            EncampmentWoodHousesRecoverPanel.SetActive(false);
            EncampmentZombieKillsPanel.SetActive(false);
            EncampmentRadioPanel.SetActive(false);
            EncampmentElectricFencePanel.SetActive(false);
            EncampmentBuildingsBuildPanel.SetActive(true);
            RefreshBuildCosts(currentEncampmentBuildingOpen);
            // Re-hides child 3 so the upgrade hint never appears for a slot that has no building
            // yet.
            EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
        }
        // Runs for every branch, so the upgrade panel is always closed when a new slot is
        // selected.
        EncampmentUpgradeBuildingPanel.SetActive(false);


    }
    #endregion
}
