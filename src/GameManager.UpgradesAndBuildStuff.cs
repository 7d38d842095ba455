using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Fills the upgrade panel for currentEncampmentBuildingOpen. Only buildings 3, 8 and 15 have
    /// upgrade text, so any other building gets an empty name and description.
    /// </summary>
    public void PressUpgradeBuilding() // Este método abre el menú para mejorar un edificio
    {
        EncampmentUpgradeBuildingPanel.SetActive(true); // Se activa el panel de mejora del edificio 

        EncampmentUpgradeBuildingPanel.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(currentEncampmentBuildingOpen); // Establece el nombre de la mejora
        EncampmentUpgradeBuildingPanel.transform.GetChild(1).GetComponent<Text>().text = GetUpgradeBuildingDesc(currentEncampmentBuildingOpen); // Establece la descripción de la mejora

        // If language is not 0, 1 or 2, the button keeps whatever text it had before.
        if (language == Language.Chinese) // Inglés
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Upgrade\nBuilding"; // Se establece el texto del botón
        }

        if (language == Language.Spanish) // Español
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Mejorar\nConstrucción"; // Se establece el texto del botón
        }

        if (language == Language.Portuguese) // Portugués
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Atualizar\nConstrução"; // Se establece el texto del botón
        }

        RefreshUpgradeBuildingCosts(currentEncampmentBuildingOpen);
    }

    /// <summary>
    /// Returns an empty string for buildings other than 3, 8 and 15, or for a language value
    /// outside 0 to 2.
    /// </summary>
    private string GetUpgradeBuildingName(int value) // Obtiene el nombre de la de la mejora según el value recibido
    {
        string name = "";

        switch (value)
        {
            case 3: // Muro de Hormigón
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        name = "混凝土墙";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        name = "Muro de Hormigón";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        name = "Muro de Cimento";
                    }

                    break;
                }

            case 8: // Casas de Hormigón
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        name = "混凝土房屋";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        name = "Casas de Hormigón";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        name = "Casas de Cimento";
                    }

                    break;
                }

            case 15: // Torre de Agua Avanzada
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        name = "高级贮水塔";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        name = "Torre de Agua Avanzada";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        name = "Torre de Água Avançada";
                    }

                    break;
                }
        }

        return name;
    }

    /// <summary>
    /// Same cases and empty-string fallback as GetUpgradeBuildingName. The description strings use
    /// rich-text colour tags, so the Text component must have rich text enabled.
    /// </summary>
    private string GetUpgradeBuildingDesc(int value) // Obtiene la descripción de la mejora según el value recibido
    {
        string desc = "";

        switch (value)
        {
            case 3: // Muro de Hormigón
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        desc = "增加额外<color=#ffdb00>300</color>防御";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        desc = "Agrega una defensa adicional de <color=#ffdb00>+300</color>";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        desc = "Adiciona <color=#ffdb00>+300</color> de defesa adicional";
                    }

                    break;
                }

            case 8: // Casas de Hormigón
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        desc = "降低休息所需的时间。";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        desc = "Disminuye el tiempo de descanso necesario.";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        desc = "Diminui o tempo de descanso necessário.";
                    }

                    break;
                }

            case 15: // Torre de Agua Avanzada
                {
                    if (language == Language.Chinese) // Inglés
                    {
                        desc = "能在距离营地2以内的地方建造第二排农场。";
                    }

                    if (language == Language.Spanish) // Español
                    {
                        desc = "Permite construir una segunda fila de granjas hasta 2 de distancia del campamento.";
                    }

                    if (language == Language.Portuguese) // Portugués
                    {
                        desc = "Permite construir uma segunda fila de fazendas a até 2 de distância do acampamento.";
                    }

                    break;
                }
        }

        return desc;
    }

    /// <summary>
    /// Shows the upgrade costs for buildingNumber, which is used as the first index of
    /// buildingsUpgradeCost. Columns 0 to 5 are wood, construction materials, tools, mechanic
    /// pieces, circuits and advanced tools. Column k drives icon child 2k and amount child 2k+1
    /// under child 2, and uses resourceIconSprites[k]. Amounts the camp cannot cover are shown in
    /// red. The costs are only displayed here; nothing is spent.
    /// </summary>
    private void RefreshUpgradeBuildingCosts(int buildingNumber) // Actualiza los costos de la construcción del edificio
    {
        // Se ocultan todos los costos
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
        // Everything is hidden first because the panel is reused between buildings. Otherwise the
        // icons and amounts of an earlier building would stay visible for resources this one does
        // not need.
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);

        // Se muestran todos los textos con la cantidad de los recursos en blanco
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1);
        // Colours are reset to white because red is only ever set and never cleared further down.
        // Without this reset, an amount that was short earlier would stay red.
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 1, 1);

        // This method always re-enables the accept button, even when resources are short.
        // Affordability is enforced only when the button is pressed.
        EncampmentUpgradeBuildingPanel.transform.GetChild(3).gameObject.SetActive(true); // Se muestra el botón de aceptar

        // These defaults match language 0, so any other language value gets these same strings.
        string costText = "Cost";
        string costWithArchitectText = "消耗（有建筑师）";

        if (language == Language.Chinese) // Inglés
        {
            costText = "Cost";
            costWithArchitectText = "消耗（有建筑师）";
        }

        if (language == Language.Spanish) // Español
        {
            costText = "Costo";
            costWithArchitectText = "Costo (con Arquitecto)";
        }

        if (language == Language.Portuguese) // Portugués
        {
            costText = "Custo";
            costWithArchitectText = "Custo (com Arquitecto)";
        }

        bool hasArchitect = false;

        // selectedCharacterGroup is expected to be set and to carry a CharacterGroup component
        // whenever this panel opens. Otherwise this line throws.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()) // Si el grupo tiene un arquitecto, reduce los costos
        {
            hasArchitect = true;
            EncampmentUpgradeBuildingPanel.transform.GetChild(4).GetComponent<Text>().text = costWithArchitectText;
        }
        else
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(4).GetComponent<Text>().text = costText;
        }

        if (buildingsUpgradeCost[buildingNumber, 0] > 0) // Madera
        {
            int woodCost = buildingsUpgradeCost[buildingNumber, 0]; // Costo de madera

            // Architect discount: cost minus 2, never below 1. Example: 7 shows as 5, 2 shows as
            // 1. The outer "> 0" test keeps unneeded resources hidden, matching the "!= 0" test
            // used when paying as long as table costs are never negative.
            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                woodCost -= 2; // Se reduce el costo de madera en 2

                // A result of 0 or less means the base cost was 1 or 2. It is clamped to 1 so a
                // needed resource always costs something.
                if (woodCost <= 0) // Si el costo es menor o igual a 0
                {
                    woodCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = woodCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < woodCost) // Si no se tiene la cantidad de madera requerida
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }

        if (buildingsUpgradeCost[buildingNumber, 1] > 0) // Materiales de Construcción
        {
            int constructionMaterialsCost = buildingsUpgradeCost[buildingNumber, 1]; // Costo de Materiales de Construcción

            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                constructionMaterialsCost -= 2; // Se reduce el costo de Materiales de Construcción en 2

                if (constructionMaterialsCost <= 0) // Si el costo es menor o igual a 0
                {
                    constructionMaterialsCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = constructionMaterialsCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < constructionMaterialsCost) // Si no se tiene la cantidad de Materiales de Construcción requeridos
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }

        if (buildingsUpgradeCost[buildingNumber, 2] > 0) // Herramientas
        {
            int toolsCost = buildingsUpgradeCost[buildingNumber, 2]; // Costo de Herramientas

            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                toolsCost -= 2; // Se reduce el costo de Herramientas en 2

                if (toolsCost <= 0) // Si el costo es menor o igual a 0
                {
                    toolsCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = toolsCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < toolsCost) // Si no se tiene la cantidad de Herramientas requeridas
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }

        if (buildingsUpgradeCost[buildingNumber, 3] > 0) // Piezas Mecánicas
        {
            int mechanicPiecesCost = buildingsUpgradeCost[buildingNumber, 3]; // Costo de Piezas Mecánicas

            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                mechanicPiecesCost -= 2; // Se reduce el costo de Piezas Mecánicas en 2

                if (mechanicPiecesCost <= 0) // Si el costo es menor o igual a 0
                {
                    mechanicPiecesCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = mechanicPiecesCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < mechanicPiecesCost) // Si no se tiene la cantidad de Piezas Mecánicas requeridas
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }

        if (buildingsUpgradeCost[buildingNumber, 4] > 0) // Circuitos
        {
            int circuitsCost = buildingsUpgradeCost[buildingNumber, 4]; // Costo de Circuitos

            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                circuitsCost -= 2; // Se reduce el costo de Circuitos en 2

                if (circuitsCost <= 0) // Si el costo es menor o igual a 0
                {
                    circuitsCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = circuitsCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < circuitsCost) // Si no se tiene la cantidad de Circuitos requeridos
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }

        if (buildingsUpgradeCost[buildingNumber, 5] > 0) // Herramientas Avanzadas
        {
            int advancedToolsCost = buildingsUpgradeCost[buildingNumber, 5]; // Costo de Herramientas Avanzadas

            if (hasArchitect) // Si hay un arquitecto en el grupo
            {
                advancedToolsCost -= 2; // Se reduce el costo de Herramientas Avanzadas en 2

                if (advancedToolsCost <= 0) // Si el costo es menor o igual a 0
                {
                    advancedToolsCost = 1; // El costo será 1
                }
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5]; // Se asigna el sprite correspondiente
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true); // Se muestra el sprite
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = advancedToolsCost.ToString(); // Costo
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true); // Se muestra el texto con la cantidad requerida

            if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < advancedToolsCost) // Si no se tiene la cantidad de Herramientas Avanzadas requeridas
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 0, 0); // Se muestra de rojo
            }
        }
    }

    /// <summary>
    /// Handles the accept button. It checks the camp's stock against the adjusted costs, spends
    /// them, applies the upgrade flag for the open building and then refreshes the camp UI.
    /// </summary>
    public void PressUpgradeBuildingButton() // Cuando se presiona el botón para construir una mejora a los edificios (El botón aparece en el panel del edificio)
    {
        soundClickSelect.Play(); // Sonido

        int buildingNumber = currentEncampmentBuildingOpen;
        int woodCost = buildingsUpgradeCost[buildingNumber, 0]; // Costo de madera
        int constructionMaterialsCost = buildingsUpgradeCost[buildingNumber, 1]; // Costo de Materiales de Construcción
        int toolsCost = buildingsUpgradeCost[buildingNumber, 2]; // Costo de Herramientas
        int mechanicPiecesCost = buildingsUpgradeCost[buildingNumber, 3]; // Costo de Piezas Mecánicas
        int circuitsCost = buildingsUpgradeCost[buildingNumber, 4]; // Costo de Circuitos
        int advancedToolsCost = buildingsUpgradeCost[buildingNumber, 5]; // Costo de Herramientas Avanzadas

        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()) // Si el grupo tiene un arquitecto, reduce los costos
        {
            // Zero costs are left at zero, so a resource the upgrade does not need never becomes a
            // cost of 1. Nonzero costs drop by 2 with a floor of 1: 5 becomes 3, while 2 or 1 both
            // become 1.
            if (woodCost != 0) // Si el costo no es 0
            {
                woodCost -= 2; // Se reduce el costo de madera en 2

                if (woodCost <= 0) // Si el costo es menor o igual a 0
                {
                    woodCost = 1; // El costo será 1
                }
            }

            if (constructionMaterialsCost != 0) // Si el costo no es 0
            {
                constructionMaterialsCost -= 2; // Se reduce el costo de Materiales de Construcción en 2

                if (constructionMaterialsCost <= 0) // Si el costo es menor o igual a 0
                {
                    constructionMaterialsCost = 1; // El costo será 1
                }
            }

            if (toolsCost != 0) // Si el costo no es 0
            {
                toolsCost -= 2; // Se reduce el costo de Herramientas en 2

                if (toolsCost <= 0) // Si el costo es menor o igual a 0
                {
                    toolsCost = 1; // El costo será 1
                }
            }

            if (mechanicPiecesCost != 0) // Si el costo no es 0
            {
                mechanicPiecesCost -= 2; // Se reduce el costo de Piezas Mecánicas en 2

                if (mechanicPiecesCost <= 0) // Si el costo es menor o igual a 0
                {
                    mechanicPiecesCost = 1; // El costo será 1
                }
            }

            if (circuitsCost != 0) // Si el costo no es 0
            {
                circuitsCost -= 2; // Se reduce el costo de Circuitos en 2

                if (circuitsCost <= 0) // Si el costo es menor o igual a 0
                {
                    circuitsCost = 1; // El costo será 1
                }
            }

            if (advancedToolsCost != 0) // Si el costo no es 0
            {
                advancedToolsCost -= 2; // Se reduce el costo de Herramientas Avanzadas en 2

                if (advancedToolsCost <= 0) // Si el costo es menor o igual a 0
                {
                    advancedToolsCost = 1; // El costo será 1
                }
            }
        }

        // Upgrade goes ahead when every resource covers its architect-adjusted cost. Zero costs
        // pass for any stock because stock >= 0 is required. The trailing "|| isTestMode" binds
        // looser than the chain of &&, so test mode bypasses every resource check at once. When
        // the check fails nothing happens beyond the click sound: no message, and the panel stays
        // open.
        if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= woodCost && auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= constructionMaterialsCost && auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= toolsCost && auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= mechanicPiecesCost && auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= circuitsCost && auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= advancedToolsCost || isTestMode) // Si se cuenta con la cantidad de recursos requerida o está en modod de prueba
        {
            EncampmentBuildingsInformation.SetActive(true);

            // Costs are recomputed from the table with the same architect rule as above, so the
            // amounts spent equal the amounts checked. Any change to the discount must be made in
            // all three places (display, check, spend) or the player may be charged more than was
            // shown or checked.
            int woodCost2 = buildingsUpgradeCost[buildingNumber, 0]; // Costo de madera
            int constructionMaterialsCost2 = buildingsUpgradeCost[buildingNumber, 1]; // Costo de Materiales de Construcción
            int toolsCost2 = buildingsUpgradeCost[buildingNumber, 2]; // Costo de Herramientas
            int mechanicPiecesCost2 = buildingsUpgradeCost[buildingNumber, 3]; // Costo de Piezas Mecánicas
            int circuitsCost2 = buildingsUpgradeCost[buildingNumber, 4]; // Costo de Circuitos
            int advancedToolsCost2 = buildingsUpgradeCost[buildingNumber, 5]; // Costo de Herramientas Avanzadas

            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect()) // Si el grupo tiene un arquitecto, reduce los costos
            {
                if (woodCost2 != 0) // Si el costo no es 0
                {
                    woodCost2 -= 2; // Se reduce el costo de madera en 2

                    if (woodCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        woodCost2 = 1; // El costo será 1
                    }
                }

                if (constructionMaterialsCost2 != 0) // Si el costo no es 0
                {
                    constructionMaterialsCost2 -= 2; // Se reduce el costo de Materiales de Construcción en 2

                    if (constructionMaterialsCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        constructionMaterialsCost2 = 1; // El costo será 1
                    }
                }

                if (toolsCost2 != 0) // Si el costo no es 0
                {
                    toolsCost2 -= 2; // Se reduce el costo de Herramientas en 2

                    if (toolsCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        toolsCost2 = 1; // El costo será 1
                    }
                }

                if (mechanicPiecesCost2 != 0) // Si el costo no es 0
                {
                    mechanicPiecesCost2 -= 2; // Se reduce el costo de Piezas Mecánicas en 2

                    if (mechanicPiecesCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        mechanicPiecesCost2 = 1; // El costo será 1
                    }
                }

                if (circuitsCost2 != 0) // Si el costo no es 0
                {
                    circuitsCost2 -= 2; // Se reduce el costo de Circuitos en 2

                    if (circuitsCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        circuitsCost2 = 1; // El costo será 1
                    }
                }

                if (advancedToolsCost2 != 0) // Si el costo no es 0
                {
                    advancedToolsCost2 -= 2; // Se reduce el costo de Herramientas Avanzadas en 2

                    if (advancedToolsCost2 <= 0) // Si el costo es menor o igual a 0
                    {
                        advancedToolsCost2 = 1; // El costo será 1
                    }
                }
            }

            // Spending happens before the upgrade flag is set. In test mode it still runs with the
            // full costs even if stock is insufficient.
            SpendResourcesByCost(woodCost2, constructionMaterialsCost2, toolsCost2, mechanicPiecesCost2, circuitsCost2, advancedToolsCost2); // Se gastan recursos según el costo establecido

            // Only these three ids set a flag. For any other building id, resources are still
            // spent and the panels refresh, but no upgrade is recorded.
            if (buildingNumber == 3) // Muro de Hormigón
            {
                auxCurrentLocation.GetComponent<Location>().SetHasConcreteWall(true); // Se asigna la mejora al Location
                auxCurrentLocation.GetComponent<Location>().UpdateEncampmentDefense(); // Se actualiza la defensa del campamento
                auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings(); // Se actualiza la apariencia de los edificios del campamento
                // Only the wall upgrade refreshes defense and sets a building condition here,
                // using the value -1000. The wall is also refreshed twice: once here and once more
                // below, together with every building.
                auxCurrentLocation.GetComponent<Location>().SetCurrentBuildingCondition(currentEncampmentBuildingOpen, -1000);
            }

            if (buildingNumber == 8) // Casas de Hormigón
            {
                auxCurrentLocation.GetComponent<Location>().SetHasConcreteHouses(true); // Se asigna la mejora al Location
            }

            if (buildingNumber == 15) // Torre de Agua Avanzada
            {
                auxCurrentLocation.GetComponent<Location>().SetHasAdvancedWaterTower(true); // Se asigna la mejora al Location
            }

            auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings(); // Se actualiza la apariencia de los edificios del campamento

            // The panel is hidden before the building panel is reopened, so the view goes back to
            // the building's own panel showing its new state.
            EncampmentUpgradeBuildingPanel.SetActive(false); // Se oculta el panel EncampmentUpgradeBuildingPanel

            // Reopens the building panel for the same building so that it reflects the applied
            // upgrade.
            OnMouseClick_PressEncampmentBuilding(buildingNumber);

            RefreshEncampmentManager(true); // Actualización del panel del campamento

            buildingCompleteSound.Play(); // Sonido para indicar que se construyó algo 

            auxCurrentLocation.GetComponent<Location>().constructionEffect.SetActive(true); // Se activa el efecto de construcción en el Location
        }
    }

    public void OnClick_BuildStuff()
    {
        soundClickSelect.Play(); // Sonido
        // The inventory is closed first so that it does not stay on screen over the build panel.
        InventoryUI.SetActive(false); // Desactiva el Inventario

        // This button works as a toggle. Pressing it while the build panel is open closes the
        // whole encampment manager rather than just this panel.
        if (EncampmentExtensionBuildPanel.activeSelf) // Si el panel para construir está activo
        {
            OnClick_CloseManageEncampment(); // Cierra el panel
        }
        else // Si no está activo
        {
            EncampmentExtensionBuildPanel.SetActive(true); // Se activa el panel para construir

            RefreshCostExtendionEncampmentBuildings(); // Muestra los costos de las construcciones
        }
    }

    public void PressClose_BuildStuff()
    {
        soundClickSelect.Play(); // Sonido
        EncampmentExtensionBuildPanel.SetActive(false); // Cierra el panel para construir
    }
}
