/*
 * Builds the diplomacy trade panel, handles accepting or closing a deal, resolves the
 * attack-or-talk choice against an NPC survivor group, and opens the dismiss and infection windows
 * for the selected character. Trading depends on auxNPCCharInDiplomacy (whose current deal list
 * indexes the tradeCosts and tradeItemID tables) and on auxPlayerInDiplomacy (whose stock is
 * checked and spent), so both must be set before RefreshDiplomaticTradePanel or PressAcceptDeal
 * runs. The attack and dialogue handlers read auxPointOfAttackDialogOption and isRangedAttack,
 * which the two setters must fill in first. The dismiss and infection paths store the group and
 * index they act on in characterGroupInEvent and currentCharacterIndexInEvent before an event
 * window opens.
 */
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Rewrites the header with the turns left until the NPC offers new deals, then lays out one
    /// row per current deal. Row i is child 3+i of the panel. Its child 1 holds the item image at
    /// child 13 and six icon/label pairs at children 0-1, 2-3, 4-5, 6-7, 8-9 and 10-11, one pair
    /// for each tradeCosts column 0 to 5. Rows at or beyond the deal count are left as they were.
    /// </summary>
    private void RefreshDiplomaticTradePanel()
    {
        // Only these three languages set the header; for any other language it keeps its previous
        // text.
        if (language == Language.Chinese)
        {
            DiplomaticTradePanel.transform.GetChild(1).GetComponent<Text>().text = "可交易物品（距离刷新：" + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + "回合）";
        }
        if (language == Language.Spanish)
        {
            DiplomaticTradePanel.transform.GetChild(1).GetComponent<Text>().text = "NEGOCIOS DISPONIBLES (Se Actualizan en " + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + " turnos)";
        }
        if (language == Language.Portuguese)
        {
            DiplomaticTradePanel.transform.GetChild(1).GetComponent<Text>().text = "TROCAS DISPONIVEIS (Actualizam em " + auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetTurnUntilNewDeal() + " turnos)";
        }

        // The deal count is read again on every pass, so each row matches the NPC's current list.
        for (int i = 0; i < auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals().Count; i++)
        {
            // Stays true only while every nonzero cost is covered by the player's stock; any
            // shortfall below clears it, which greys out the row's button.
            bool auxOkToTrade = true;
            // The deal entry is an index into tradeItemID, and the resulting item picks the image
            // shown in the row.
            SetCorrectItemImageAccordingToItem(DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(13).gameObject, new Item(tradeItemID[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i]]));

            // wood part
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 0] > 0)
            {
                // A cost above zero shows its icon and amount; a zero cost hides the pair and is
                // never checked, so it can never block the deal.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(0).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(1).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(1).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 0];

                // Equal stock counts as enough. For example, a cost of 3 with 3 wood in stock
                // keeps the label white, while 2 wood turns it dark red and clears auxOkToTrade.
                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetWoodInNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 0])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(1).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(0).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(1).gameObject.SetActive(false);
            }

            // metal part
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 1] > 0)
            {
                // Column 1 is compared against GetConstructionMaterialsNumber, and its icon/label
                // pair sits at children 2 and 3.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(2).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(3).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(3).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 1];

                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetConstructionMaterialsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 1])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(3).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(3).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(2).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(3).gameObject.SetActive(false);
            }

            // tools
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 2] > 0)
            {
                // Column 2 uses children 4 and 5 and is checked against GetToolsNumber.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(4).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(5).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(5).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 2];

                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetToolsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 2])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(5).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(5).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(4).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(5).gameObject.SetActive(false);
            }

            // mechanical Pieces
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 3] > 0)
            {
                // Column 3 uses children 6 and 7 and is checked against GetMechanicPiecesNumber.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(6).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(7).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(7).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 3];

                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetMechanicPiecesNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 3])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(7).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(7).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(6).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(7).gameObject.SetActive(false);
            }

            // circuits
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 4] > 0)
            {
                // Column 4 uses children 8 and 9 and is checked against GetCircuitsNumber.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(8).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(9).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(9).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 4];

                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetCircuitsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 4])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(9).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(8).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(9).gameObject.SetActive(false);
            }

            // advanced tools
            if (tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 5] > 0)
            {
                // Column 5 uses children 10 and 11 and is checked against GetAdvancedToolsNumber.
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(10).gameObject.SetActive(true);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(11).gameObject.SetActive(true);

                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(11).GetComponent<Text>().text = "" + tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 5];

                if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetAdvancedToolsNumber() >= tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[i], 5])
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(11).GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }
                else
                {
                    DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(11).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
                    auxOkToTrade = false;
                }
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(10).gameObject.SetActive(false);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(1).GetChild(11).gameObject.SetActive(false);
            }

            // Child 0 of the row is its button. Turning off raycastTarget and the MouseOver
            // component makes it ignore the pointer. The darker grey and the black inner image
            // mark a deal the player cannot afford, and the lighter grey with a green inner image
            // marks one they can.
            if (auxOkToTrade)
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<Image>().raycastTarget = true;
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<MouseOver>().enabled = true;
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetChild(1).GetComponent<Image>().color = new Color(0f, 0.5f, 0f);
            }
            else
            {
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<Image>().raycastTarget = false;
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<MouseOver>().enabled = false;
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
                DiplomaticTradePanel.transform.GetChild(3 + i).GetChild(0).GetChild(1).GetComponent<Image>().color = new Color(0f, 0f, 0f);
            }
        }
    }

    /// <summary>
    /// dealNumber is the row position, used as an index into the NPC's current deal list, so it
    /// must be below that list's count. Affordability is not checked again here; the row's button
    /// is only clickable when RefreshDiplomaticTradePanel found every cost covered.
    /// </summary>
    public void PressAcceptDeal(int dealNumber)
    {
        soundClickSelect.Play();

        // The trade panel closes before payment. The six tradeCosts columns go to SpendResources
        // in the same order 0 to 5 that the panel displays them.
        DiplomaticTradePanel.SetActive(false);
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SpendResources(tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 0], tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 1],
            tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 2], tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 3],
            tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 4], tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 5]);
        // The item handed over is the same tradeItemID entry whose image the row showed.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(tradeItemID[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber]]);

        // After the reputation change, the marker in the chat panel's reputation bar and the
        // stance label are refreshed from the new currentReputation.
        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(1);
        SetGoodReputation();

        // The marker's x offset is the reputation minus 50. For example, a reputation of 65 puts
        // it at x = 15, and 0 puts it at x = -50.
        int auxPosX = auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50;
        DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(auxPosX, -12.5f);

        // The bands are below 40 (hostile, dark red), 40 to 79 (neutral, grey) and 80 or more
        // (friendly, teal). A negative reputation falls in no band, so the label keeps its
        // previous text.
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = "" + GetNPCSurvivorStance(0);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.0f, 0.0f);
        }
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = "" + GetNPCSurvivorStance(1);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
        }
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = "" + GetNPCSurvivorStance(2);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.0f, 0.5f, 0.5f);
        }
        // The closing sound plays only after the purchase and the UI updates are done.
        itemFoundSound.Play();
    }

    /// <summary>
    /// Closes the trade panel with no cost and no reputation change.
    /// </summary>
    public void CloseDiplomaticTradePanel()
    {
        soundClickSelect.Play();
        DiplomaticTradePanel.SetActive(false);
    }

    /// <summary>
    /// Maps a stance index 0, 1 or 2 to the text for the current language. Any other index, or a
    /// language with no branch here, breaks out of the switch and returns the fixed fallback string
    /// below.
    /// </summary>
    private string GetNPCSurvivorStance(int value)
    {
        switch (value)
        {
            case 0:
                if (language == Language.Chinese)
                {
                    return "Hostile";
                }
                if (language == Language.Spanish)
                {
                    return "Hostil";
                }
                if (language == Language.Portuguese)
                {
                    return "Hostil";
                }
                break;
            case 1:
                if (language == Language.Chinese)
                {
                    return "Neutral";
                }
                if (language == Language.Spanish)
                {
                    return "Neutral";
                }
                if (language == Language.Portuguese)
                {
                    return "Neutro";
                }
                break;
            case 2:
                if (language == Language.Chinese)
                {
                    return "Friendly";
                }
                if (language == Language.Spanish)
                {
                    return "Amistoso";
                }
                if (language == Language.Portuguese)
                {
                    return "Amigável";
                }
                break;
        }
        return "CANT READ FUCK";
    }

    /// <summary>
    /// Stores the hex that PressAttackFromChoice and PressDialogueFromChoice act on; it must be set
    /// before either is pressed.
    /// </summary>
    public void SetAuxPointOfAttackDialogOption(PointyHexPoint newPoint)
    {
        auxPointOfAttackDialogOption = newPoint;
    }

    /// <summary>
    /// Chooses between the ranged and melee paths in PressAttackFromChoice.
    /// </summary>
    public void SetIsRangedAttack(bool value)
    {
        isRangedAttack = value;
    }

    /// <summary>
    /// Split/join and throw-item modes are turned off and the choice panel is closed before any
    /// attack is attempted, even when a ranged attack is refused. With no action point left the
    /// attack is refused as talking is, and the choice panel stays open.
    /// </summary>
    public void PressAttackFromChoice()
    {
        // This check comes before any mode or panel change, so a refused attack leaves everything
        // as it was.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints <= 0)
        {
            SetMessageNotEnoughActionPoints();
            return;
        }
        DisableSplitJoinMode();
        DisableThrowItemMode();
        AttackDialogPanelChoice.SetActive(false);
        // The ranged checks run in order: a firearm character must be enabled, a character must
        // have a firearm, and the group must have at least one ammo. The first failing check
        // decides the message, and only the ammo failure also plays a sound.
        if (isRangedAttack)
        {
            if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable())
            {
                SetMessageNoCharsWithFirearms();
            }
            else if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms())
            {
                SetMessageNoCharsWithFirearms();
            }
            else if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo())
            {
                SetMessageNotEnoughAmmo();
                outOfAmmoSound.Play();
            }
            else
            {
                // Only when all three checks pass is the ranged attack sent to the map generator,
                // aimed at the stored hex.
                mapGenerator.AttackRangedEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointOfAttackDialogOption);
            }
        }
        else
        {
            // Melee attacks need no weapon or ammo checks here.
            mapGenerator.AttackEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointOfAttackDialogOption);
        }
    }

    /// <summary>
    /// Closes the choice panel and opens a chat with the group on the stored hex. The chat variant
    /// (1 to 5) depends on that group's reputation band, its behavior type and, below 40, its
    /// current activity.
    /// </summary>
    public void PressDialogueFromChoice()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
        {
            AttackDialogPanelChoice.SetActive(false);
            // The group is looked up once for the tests; each SetDiplomaticChat call looks up the
            // same hex again.
            GameObject auxGO = mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption);

            // Below 40, a wandering defender gets chat 1, a wandering raider 2, a raiding raider 3
            // and a scavenging scavenger 2. These pairs rule each other out, so at most one chat
            // opens.
            if (auxGO.GetComponent<CharacterGroup>().currentReputation < 40)
            {
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender &&
                    auxGO.GetComponent<CharacterGroup>().currentBehaviourNPC == (int)CharacterGroup.NPCSurvivorCurrentBehaviour.W_WANDER)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 1, true);
                }
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider &&
                    auxGO.GetComponent<CharacterGroup>().currentBehaviourNPC == (int)CharacterGroup.NPCSurvivorCurrentBehaviour.W_WANDER)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 2, true);
                }
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider &&
                    auxGO.GetComponent<CharacterGroup>().currentBehaviourNPC == (int)CharacterGroup.NPCSurvivorCurrentBehaviour.W_RAIDING)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 3, true);
                }
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange &&
                    auxGO.GetComponent<CharacterGroup>().currentBehaviourNPC == (int)CharacterGroup.NPCSurvivorCurrentBehaviour.W_SCAVANGING)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 2, true);
                }
            }
            // At 40 to 79, defenders and scavengers get chat 4 whatever they are doing. Raiders in
            // this band, or at 80 and above, open no chat.
            if (auxGO.GetComponent<CharacterGroup>().currentReputation >= 40 && auxGO.GetComponent<CharacterGroup>().currentReputation < 80)
            {
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender ||
            auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 4, true);
                 }
            }
            // At 80 or more, defenders and scavengers get chat 5.
            if (auxGO.GetComponent<CharacterGroup>().currentReputation >= 80)
            {
                if (auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender ||
            auxGO.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
                {
                    SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 5, true);
                }
            }
            // The action point is spent even when no combination matched and no chat opened.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1);
            // The UI is refreshed after the point is spent so the selected-character display shows
            // the new count.
            RefreshUICharacterSelected();
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
        }
        else
        {
            SetMessageNotEnoughActionPoints();
        }
    }

    /// <summary>
    /// Dismissing is blocked while an event or a diplomatic chat is open. Otherwise it opens a
    /// confirmation panel for question type 6.
    /// </summary>
    public void OnClick_DismissSurvivor()
    {
        if (EventPanel.activeSelf || DiplomaticChatPanel.activeSelf)
        {
            SetMessageActionNotAvailable();
        }
        else
        {
            // questionType is stored before SetQuestionPanel reads it to fill the panel.
            questionType = 6;
            QuestionConfirmationPanel.SetActive(true);
            SetQuestionPanel(questionType);
        }
    }

    /// <summary>
    /// Acts on the character at currentSelectedCharacterIndex in characterGroupInEvent, which must
    /// already point at the intended group.
    /// </summary>
    private void ConfirmDismissCharacter()
    {
        // When the auto-unequip option is on, equipment is moved to the inventory first, while the
        // character is still in the group's list.
        if (GetHasAutoUnequip())
        {
            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]);
        }
        // The morale change applies to the whole group, not to the dismissed character.
        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
        // The hit of 100 and the leaving flag are both set before UpdateCharacterGroup runs, so
        // the group update already sees the character as hit and leaving.
        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetHit(100);
        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].isCharacterLeaving = true;
        characterGroupInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        // The event panel closes and the selected-character UI refreshes only after the group
        // update, so the display reflects the changed group.
        PlaySurvivorLeavingSadSong();
        EventPanel.SetActive(false);
        RefreshUICharacterSelected();
    }

    /// <summary>
    /// Opens the event window for the selected character's infection state. The three tests below
    /// rule each other out, so at most one window opens. A character who fits none of them (for
    /// example, one with TurnsInfected of 0) gets only the click sound.
    /// </summary>
    public void OnClick_TakeActionCharacter()
    {
        soundClickSelect.Play();
        // Window 1 opens for an infected character on their first infected turn whose infection is
        // in neither the torso nor the head.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].IsCharacterInfected() &&
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected == 1 &&
            !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso &&
            !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead)
        {
            // The group and index are stored before SetCharacterEventWindow, so the window works
            // on this character.
            characterGroupInEvent = mapGenerator.selectedCharacterGroup;
            currentCharacterIndexInEvent = currentSelectedCharacterIndex;
            SetCharacterEventWindow(1);
        }

        // Window 3 opens on the first infected turn when the torso or the head is infected; this
        // test does not call IsCharacterInfected.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected == 1)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso ||
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead)
            {
                characterGroupInEvent = mapGenerator.selectedCharacterGroup;
                currentCharacterIndexInEvent = currentSelectedCharacterIndex;
                SetCharacterEventWindow(3);
            }
        }

        // Window 2 opens for any infected character past their first infected turn, for example at
        // TurnsInfected = 2, wherever the infection is.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].IsCharacterInfected() &&
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected > 1)
        {
            characterGroupInEvent = mapGenerator.selectedCharacterGroup;
            currentCharacterIndexInEvent = currentSelectedCharacterIndex;
            SetCharacterEventWindow(2);
        }
    }
}
