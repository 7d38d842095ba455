/*
 * Builds localized on-screen notifications for game events, and opens the diplomacy chat panel
 * between an NPC group and a player group. Each notification method gets an object from
 * CreateNotificationOrReUseAndReturn and configures its NotificationScript in a fixed order: a
 * tooltip chosen by the shared language field (Chinese, Spanish or Portuguese), sometimes a
 * portrait index, and finally a numeric notification type plus the GameObject it refers to. The
 * item-found methods also add to the running totals of weapons, clothes and accessories found.
 * SetDiplomaticChat resets selection and UI modes and focuses the camera on the player's group. It
 * then fills the panel's faction header from the NPC's reputation and uses messageID to decide
 * which messages, interactions and button groups appear.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    //Notifications
    public void SetNotificationWasInfected(GameObject characterGroup, string characterName, bool isFemale, int indexOfCharacterInList)
    {
        // The notification object is fetched first because every following line configures its
        // NotificationScript. GetComponent is repeated on each call rather than cached, so the
        // object must carry that component or each call throws a null reference.
        GameObject auxNotification = CreateNotificationOrReUseAndReturn();
        // Here the portrait index is the character's position in its list, while the item methods
        // pass the item type into the same setter. What the index means therefore depends on the
        // notification type set at the end.
        auxNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(indexOfCharacterInList);
        // Languages are tested with separate ifs, not else-if; only one can match. A language
        // value outside these three leaves the tooltip text unset by this method. The character
        // name is wrapped in a rich-text color tag so it is highlighted inside the sentence.
        if (language == Language.Chinese)
        {
            if (isFemale) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>被丧尸咬伤了，尽快采取相应措施");
            else auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>被丧尸咬伤了，尽快采取相应措施。");
        }
        if (language == Language.Spanish)
        {
            // isFemale only picks the grammatical gender of the participle, mordida or mordido;
            // the rest of the sentence is identical.
            if (isFemale) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> fue mordida por un zombie, tome medidas antes que muera.");
            else auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> fue mordido por un zombie, tome medidas antes que muera.");
        }
        if (language == Language.Portuguese)
        {
            if (isFemale) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> foi mordida por um zumbi, faça algo antes que morra.");
            else auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> foi mordido por um zumbi, faça algo antes que morra.");
        }

        // Among the methods here, only this one uses type 0, and its target is the infected
        // character's group rather than a location.
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(0, characterGroup);
    }
    /// <summary>
    /// Reports one character's loot. typeOfItem drives three things at once: the portrait index,
    /// which running total is incremented and which sentence is written. For example, typeOfItem 6
    /// sets portrait 6, adds one to the weapons total and writes the firearm sentence, while
    /// typeOfItem 4 sets portrait 4 and writes the resource sentence without touching any total.
    /// indexOfCharacterWhoGotTheLoot is not read in this method.
    /// </summary>
    public void SetNotificationFoundNewItem(GameObject characterGroup, int indexOfCharacterWhoGotTheLoot, string characterName, int typeOfItem)
    {
        GameObject auxNotification = CreateNotificationOrReUseAndReturn();
        auxNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);
        switch (typeOfItem)
        {
            // Cases 0 and 6 both call AddCountToTotalWeaponsFound, so the weapons total mixes
            // melee and firearm finds. Cases 1 and 2 feed the clothes and accessories totals, and
            // cases 3, 4 and 5 update no total.
            case 0:
                AddCountToTotalWeaponsFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了一件近战武器。");               
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró una Arma cuerpo a cuerpo.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou uma Arma branca.");
                break;

            case 1:
                AddCountToTotalClothesFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了衣服。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Ropa.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou Roupa.");
                break;

            case 2:
                AddCountToTotalAccessoriesFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了一件饰品。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Accesorio.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Acessório.");
                break;

            case 3:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了一件消耗品。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró un Consumible.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Consumível.");
                break;

            case 4:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了物资。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró un Recurso.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Recurso.");
                break;

            case 5:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了食物。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Comida.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou Comida.");
                break;

            case 6:
                AddCountToTotalWeaponsFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color>找到了枪械。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró una Arma de fuego.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou uma Arma de fogo.");
                break;
        }
        // A typeOfItem outside 0 to 6 matches no case, so no total changes and no text is set, but
        // the portrait index and type 1 are still applied.
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }
    /// <summary>
    /// Same structure as SetNotificationFoundNewItem but with group-wide wording and no character
    /// name. The totals are incremented for the same cases, so both switches need matching updates
    /// if the item type numbering changes.
    /// </summary>
    public void SetNotificationGroupFoundItem(GameObject characterGroup, int typeOfItem)
    {
        GameObject auxNotification = CreateNotificationOrReUseAndReturn();
        auxNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);
        switch (typeOfItem)
        {
            case 0:
                AddCountToTotalWeaponsFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了一件武器。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró una Arma.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou uma Arma.");
                break;

            case 1:
                AddCountToTotalClothesFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了一件衣服。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Ropa.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou Roupa.");
                break;

            case 2:
                AddCountToTotalAccessoriesFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了一件饰品。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Accesorio.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Acessório.");
                break;

            case 3:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了一件消耗品。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró un Consumible.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Consumível.");
                break;

            case 4:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了物资。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró un Recurso.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Recurso.");
                break;

            case 5:
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了食物。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Comida.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou Comida.");
                break;

            // In this group version, case 6 is worded as a military-grade weapon instead of a
            // firearm, yet it still adds to the same weapons total as case 0.
            case 6:
                AddCountToTotalWeaponsFound(1);
                if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了军用武器。");
                if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró arma de grado militar.");
                if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou arma de grau militar.");
                break;
        }
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }
    /// <summary>
    /// Unlike the switch-based methods, this one always counts a weapon and always writes the
    /// military-weapon sentence, whatever typeOfItem holds; typeOfItem only selects the portrait.
    /// Calling it together with SetNotificationGroupFoundItem(…, 6) for the same find adds two to
    /// the weapons total.
    /// </summary>
    public void SetNotificationGroupFoundMilitaryGradeWeapon(GameObject characterGroup, int typeOfItem)
    {
        GameObject auxNotification = CreateNotificationOrReUseAndReturn();
        auxNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);
        AddCountToTotalWeaponsFound(1);
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("小队找到了一件军用武器。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró una arma de grado militar.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou uma arma de grau militar.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }
    /// <summary>
    /// This is the only method here that plays notificationSound, and it plays the sound before the
    /// notification is built. item.GetItemName receives the current language, so the item name and
    /// the surrounding sentence follow the same language choice.
    /// </summary>
    public void SetNotificationItemCraft(Item item, GameObject location)
    {
        notificationSound.Play();
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " has been crafted");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " ha sido creado.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " foi criada.");
        // Medical consumables get type 3 and every other item type gets type 2. Crafted items
        // therefore split into exactly two notification types, decided only by
        // Item.TypeOfItem.isMedicalConsumable.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable) auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(3, location);
        else auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(2, location);
    }
    /// <summary>
    /// This method and the event methods below set no portrait index and take a location or group
    /// object as their target. Each has its own type code, except the two crash methods.
    /// </summary>
    public void SetNotificationConstructionComplete(GameObject location)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("建造完成。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Construcción completa.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Construção completa.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(4, location);
    }
    public void SetNotificationNewLocationFound(GameObject thisLocation)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("找到了新地点。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Nueva ubicación encontrada.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Novo local encontrado.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(5, thisLocation);
    }
    public void SetNotificationNewTempLocationQuest(GameObject thisLocation)
    {
        // Types 5 and 6 both target a location object, but their codes differ, so the
        // found-location and survivor-search notifications stay distinguishable by type.
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("寻找幸存者。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Búsqueda de sobreviviente.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Procure pelo sobrevivente.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(6, thisLocation);
    }
    public void SetNotificationOnPlaneCrash(GameObject thisLocation)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("一架飞机坠毁了。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Un avión se estrelló.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Um avião caiu.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(7, thisLocation);
    }
    public void SetNotificationOnChopperCrash(GameObject thisLocation)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("一架直升机坠毁了。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Un helicóptero se estrelló.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Um helicóptero caiu.");
        // Plane and helicopter crashes share type 7, so any code that reacts to the type treats
        // both the same; only the tooltip text tells them apart.
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(7, thisLocation);
    }
    public void SetNotificationEncampmentRaided(GameObject thisLocation)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("营地遭人洗劫了。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Campamento fue asaltado.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Acampamento foi invadido.");
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(8, thisLocation);
    }
    public void SetNotificationGroupRobbedNPC(GameObject characterGroup)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("你成功抢走了资源。");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Robaste con éxito los recursos.");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Você roubou recursos com êxito.");
        // The target here is the player's character group rather than a location, as with types 0
        // and 1.
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(9, characterGroup);
    }
    public void SetNotificationSupplies(GameObject thisLocation)
    {
        var auxNotification = CreateNotificationOrReUseAndReturn();
        if (language == Language.Chinese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Supplies!");
        if (language == Language.Spanish) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("¡Suministros!");
        if (language == Language.Portuguese) auxNotification.GetComponent<NotificationScript>().SetTextOfTooltip("Suprimentos!");
        // Type 10 is the highest code passed by these methods.
        auxNotification.GetComponent<NotificationScript>().SetTypeOfNotification(10, thisLocation);
    }

    /// <summary>
    /// Walks the direct children of NotificationArea and asks each one's NotificationScript to
    /// remove itself. childCount is re-read on every pass, so the loop bound reflects the child
    /// list as it stands at that moment. Every direct child must carry NotificationScript;
    /// otherwise GetComponent returns null and the call throws.
    /// </summary>
    public void RemoveAllNotifications()
    {
        for (int i = 0; i < NotificationArea.transform.childCount; i++)
        {
            NotificationArea.transform.GetChild(i).GetComponent<NotificationScript>().RemoveNotification();
        }
    }

    //Diplomacy
    public void SetDiplomaticChat(GameObject npcCharacter, GameObject playerCharacter, int messageID, bool didPlayerInitializeChat)
    {
        //Deselect everything
        hasSelectedACharacter = false;
        // The NPC and player groups are stored in fields that outlive this call. The rest of this
        // method reaches the player group through auxPlayerInDiplomacy.
        auxNPCCharInDiplomacy = npcCharacter;
        auxPlayerInDiplomacy = playerCharacter;
        // Selection and UI modes are reset before the player's group is selected a few lines
        // below. This order makes the player group the last selection made: the card index returns
        // to 0, the character card closes, and split/join and throw-item modes are turned off.
        mapGenerator.DeselectAnyCharacterGroup();
        SetCurrentSelectedCardCharacterIndex(0);
        OnClick_CloseCharacterCard();
        DisableSplitJoinMode();
        DisableThrowItemMode();
        // The player group is marked selected both on its CharacterGroup and on mapGenerator,
        // including the HasSelectedPlayerCharacterGroup flag, so both places refer to the same
        // group.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetSelectCharacter();
        mapGenerator.selectedCharacterGroup = auxPlayerInDiplomacy;
        mapGenerator.HasSelectedPlayerCharacterGroup = true;
        HideAllCharactersThatCanAttackSignal();
        ShowAndRefreshCharacterGroupInfo(auxPlayerInDiplomacy);
        // The camera target is placed 190 units above the player group on the Y axis. For a group
        // at (10, 0, 20), the target moves to (10, 190, 20).
        Camera.main.GetComponent<CameraRTS>().target.transform.position = playerCharacter.transform.position + new Vector3(0, 190, 0);

        // chooseDiplomacy returns to -1 every time a chat opens. messageToPlayerEvent starts as
        // messageID, but case 2 below overwrites it with 0 or 1.
        chooseDiplomacy = -1;
        messageToPlayerEvent = messageID;
        // Opening the chat panel hides the inventory and the trade panel, so only the chat is
        // visible.
        DiplomaticChatPanel.SetActive(true);
        InventoryUI.SetActive(false);
        DiplomaticTradePanel.SetActive(false);

        // Children 19, 20 and 21 of the panel are the per-message button groups. All three are
        // hidden first, and the switch below turns on only the ones its case needs, so no group
        // stays visible from an earlier chat. The reputation animation is hidden here as well.
        DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(false);
        DiplomaticReputationAnimation.SetActive(false);

        // The NPC group's numberOfZombies field is used as the index into both gangFlagSprites and
        // survivorGroupNames, so it must be a valid index in both arrays.
        DiplomaticChatPanel.transform.GetChild(8).GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = gangFlagSprites[npcCharacter.GetComponent<CharacterGroup>().numberOfZombies];
        DiplomaticChatPanel.transform.GetChild(8).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = survivorGroupNames[npcCharacter.GetComponent<CharacterGroup>().numberOfZombies];
        // The reputation marker's x position is currentReputation minus 50, which puts 50 at the
        // centre of the scale. Reputation 50 places it at 0, 20 at -30, and 100 at 50; y stays
        // fixed at -12.5.
        int auxAnchorX = npcCharacter.GetComponent<CharacterGroup>().currentReputation - 50;
        DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(auxAnchorX, -12.5f);
        // The three ifs split reputation into bands: 0 to 39 gives stance 0 in dark red, 40 to 79
        // gives stance 1 in grey, and 80 or above gives stance 2 in teal. The bands do not
        // overlap, so at most one branch runs. A negative reputation matches none and leaves the
        // stance text, colour and currentStance from the previous chat.
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 0 && npcCharacter.GetComponent<CharacterGroup>().currentReputation < 40)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().text = GetNPCSurvivorStance(0);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f, 0.0f, 0.0f);
            currentStance = 0;
        }
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 40 && npcCharacter.GetComponent<CharacterGroup>().currentReputation < 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().text = GetNPCSurvivorStance(1);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f, 0.5f, 0.5f);
            currentStance = 1;
        }
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().text = GetNPCSurvivorStance(2);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<UnityEngine.UI.Text>().color = new Color(0.0f, 0.5f, 0.5f);
            currentStance = 2;
        }

        // messageID picks the NPC's message and the interactions each side gets. Any value without
        // a case falls into default, which sets no message and leaves all three button groups
        // hidden.
        switch (messageID)
        {
            default:
                break;

            // IDs 0 and 1 share one path. The NPC gets no interaction, the player gets the hostile
            // option set from AllowPlayerHostileInteractions, and group 21 is shown.
            case 0:
            case 1://Hostile
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = HostileInteractionToPlayerMessage();
                SetNoNPCInteraction();
                AllowPlayerHostileInteractions();
                DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                break;

            case 2:
                // Random.Range with integer bounds excludes the upper bound, so the roll is 0 to
                // 3. A roll of 0 (one chance in four) makes this a raid for survivors, and 1 to 3
                // (three in four) a raid for items. messageToPlayerEvent is then set to 0 or 1 to
                // record which raid was chosen.
                messageToPlayerEvent = Random.Range(0, 4);
                if (messageToPlayerEvent == 0)
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = HostileInteractionRaidForSurvivorsMessage();
                    SetNPCRaidForSuvivorInteraction();
                    messageToPlayerEvent = 0;
                }
                else
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = HostileInteractionRaidForItemsMessage();
                    SetNPCRaidForItemsInteraction();
                    messageToPlayerEvent = 1;
                }               
                // Here the NPC acts and the player gets no interaction, the reverse of cases 0 and
                // 1. Groups 19 and 20 are shown instead of 21.
                SetNoPlayerInteraction();
                DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(true);
                DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(true);
                break;

            case 3:
                // Case 3 gives neither side an interaction; only the message and group 21 appear.
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = HostileInteractionNPCHostileButNotAgressive();
                SetNoNPCInteraction();
                SetNoPlayerInteraction();
                DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                break;

            case 4://Neutral
                // GetCounterUntilCanTalkAgain is the NPC group's talk cooldown. At zero or below,
                // the player gets the same option set as in cases 0 and 1; above zero, only a
                // no-dialog message appears and neither side can act.
                if (npcCharacter.GetComponent<CharacterGroup>().GetCounterUntilCanTalkAgain() <= 0)
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = NeutralInteractionToPlayerMessage();
                    SetNoNPCInteraction();
                    AllowPlayerHostileInteractions();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                    break;
                }
                else
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = NeutralInteractionToPlayerMessageNoDialog();
                    SetNoNPCInteraction();
                    SetNoPlayerInteraction();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                    break;
                }                
                

            case 5://Friendly
                // This is the same cooldown check as case 4. While the counter is above zero, the
                // friendly group falls back to the neutral no-dialog message with no interactions,
                // so cases 4 and 5 look identical until the counter reaches zero.
                if (npcCharacter.GetComponent<CharacterGroup>().GetCounterUntilCanTalkAgain() <= 0)
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = FriendlyInteractionToPlayerMessage();
                    SetNoNPCInteraction();
                    // This is the only path in the switch that grants the player the friendly
                    // option set.
                    AllowPlayerFriendlyInteractions();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                    break;
                }
                else
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = NeutralInteractionToPlayerMessageNoDialog();
                    SetNoNPCInteraction();
                    SetNoPlayerInteraction();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                    break;
                }
        }
    }
}
