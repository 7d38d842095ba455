/*
 * Fills the location panel for the current map location. A switch on the location type code from
 * mapGenerator sets the panel title and decides which of four fixed explore-area slots are active.
 * Each active slot gets a label, a sprite from locationsExploreSprites and a loot type index
 * through SetLootTypeLocation. Some cases then read entries of the GetQuests() array and queue an
 * event quest with SetPendingEventQuest. For type 10 the quest values also decide whether the
 * separate action area is shown, and RefreshLocationActionArea fills that area with the current
 * location's cleared percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Call this whenever the current location or the language changes. Every title, label, sprite,
    /// slot visibility and loot type on the panel is rewritten here, except in the cases that do
    /// nothing. The four slots are fixed UI objects reused for every location type. A type with
    /// fewer areas hides the extra slots instead of removing them, so their old labels and sprites
    /// stay in place while they are inactive.
    /// </summary>
    public void RefreshLocationExploreAreasAndQuests()
    {
        // The returned code selects the case. Codes 5 and 9 reach an empty case, and any code
        // outside 0 to 10 reaches the default return. In both situations the panel keeps whatever
        // the previous call put there, including slot visibility and the action area.
        switch (mapGenerator.ReturnTypeOfLocation())
        {
            // Type 0 is the only case that uses all four slots. It is also the only one whose
            // sprite indices and loot type indices are the same numbers, 0 through 3, in slot
            // order.
            case 0:
                // Child 2 of LocationPanel holds the title Text. Only Chinese, Spanish and
                // Portuguese have a branch, so for any other language the title keeps its current
                // text.
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "CITY";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "CIUDAD";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "CIDADE";
                }
                // All four slots are switched on because an earlier location with fewer areas may
                // have hidden some of them.
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(true);
                LocationAreaType4.gameObject.SetActive(true);

                // Child 1 of each slot is its label Text, filled in the same slot order as the
                // sprites and loot types below.
                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "公寓&房屋";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "医疗设施";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "商场";
                    LocationAreaType4.transform.GetChild(1).GetComponent<Text>().text = "公共设施";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Apartamentos y Casas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Instalaciones Medicas";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "Tiendas comerciales";
                    LocationAreaType4.transform.GetChild(1).GetComponent<Text>().text = "Servicios de utilidad";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Apartamentos e Casas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Instalações Médicas";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "Lojas Comerciais";
                    LocationAreaType4.transform.GetChild(1).GetComponent<Text>().text = "Serviços Utilitários";
                }

                // The sprite is set on the Image of the slot object itself, not on a child.
                // locationsExploreSprites is indexed directly, so the cases in this switch need at
                // least seventeen entries, up to index 16.
                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[0];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[1];
                LocationAreaType3.GetComponent<Image>().sprite = this.locationsExploreSprites[2];
                LocationAreaType4.GetComponent<Image>().sprite = this.locationsExploreSprites[3];

                // Child 3 of each slot goes to SetLootTypeLocation together with a loot type
                // index. That index is separate from the sprite index, and in several later cases
                // the two numbers differ.
                SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 0);
                SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 1);
                SetLootTypeLocation(LocationAreaType3.transform.GetChild(3).gameObject, 2);
                SetLootTypeLocation(LocationAreaType4.transform.GetChild(3).gameObject, 3);
                // Quest entry 6 picks the pending event: 1 queues 53, 2 queues 54, 3 queues 55 and
                // 5 queues 56. Values such as 0 or 4 queue nothing here.
                if (GetQuests()[6] == 1)
                {
                    SetPendingEventQuest(53);
                }
                if (GetQuests()[6] == 2)
                {
                    SetPendingEventQuest(54);
                }
                if (GetQuests()[6] == 3)
                {
                    SetPendingEventQuest(55);
                }
                if (GetQuests()[6] == 5)
                {
                    SetPendingEventQuest(56);
                }
                break;
            // Type 1 has a single area. Slot 1 gets sprite 4 and loot type 4, and slots 2 to 4 are
            // hidden. Its area label uses the same words as the panel title.
            case 1:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "汽油站";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "GASOLINERA";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "POSTO DE GASOLINA";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[4];
                LocationAreaType2.gameObject.SetActive(false);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "汽油站";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "GASOLINERA";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "POSTO DE GASOLINA";
                }
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 4);
                break;
            // Type 2 shows three slots. Slots 1 and 2 use index 5 and index 6 for both sprite and
            // loot type. Slot 3 reuses sprite 3 and loot type 3, the same pair as the fourth slot
            // of type 0.
            case 2:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "TOWN";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "PUEBLO";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "VILA";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[5];
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[6];
                LocationAreaType3.gameObject.SetActive(true);
                LocationAreaType3.GetComponent<Image>().sprite = this.locationsExploreSprites[3];
                LocationAreaType4.gameObject.SetActive(false);


                // Only slots 1 to 3 get labels. Slot 4 was hidden above, so any text it still
                // holds from an earlier location is not visible.
                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Houses";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "商场";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "公共设施";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Casas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Tiendas Comerciales";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "Servicios de Utilidad";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Casas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Lojas Comerciais";
                    LocationAreaType3.transform.GetChild(1).GetComponent<Text>().text = "Serviços Utilitários";
                }
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 5);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 6);
                this.SetLootTypeLocation(LocationAreaType3.transform.GetChild(3).gameObject, 3);
                break;
            // Type 3 uses sprites 7 and 8 but loot types 9 and 10, so for this location the loot
            // index is two higher than the sprite index.
            case 3:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "研究中心";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "CENTRO DE INVESTIGACIÓN";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "CENTRO DE PESQUISA";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "高级疾病研究区";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "医疗区";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Ala Avanzada de la investigación de las Enfermedades";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Ala médica";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Ala de pesquisa de Doenças Avançadas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Ala Médica";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[7];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[8];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 9);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 10);
                // When quest entry 8 equals 1, event quest 57 is queued each time this case runs;
                // other values queue nothing.
                if (GetQuests()[8] == 1)
                {
                    SetPendingEventQuest(57);
                }
                break;
            // Type 4 pairs sprites 9 and 10 with loot types 7 and 8, the reverse of the offset
            // used by type 3.
            case 4:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "军事基地";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "BASE MILITAR";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "BASE MILITAR";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "武器库";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "休息区";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Depósito de Armas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Área común";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Depósito de armas";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Área comum";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[9];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[10];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 7);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 8);
                // When quest entry 0 equals 1, event quest 50 is queued; other values queue
                // nothing.
                if (GetQuests()[0] == 1)
                {
                    SetPendingEventQuest(50);
                }
                break;
            // Type 5 changes nothing: the title, slots and action area keep the state left by the
            // last location shown.
            case 5:
                break;
            // Types 6, 7 and 8 follow the same two-slot pattern. Each pairs its sprite indices
            // with loot types of the same number: 11 and 12, then 13 and 14, then 15 and 16.
            case 6:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "发电厂";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Usina de Energía";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Usina Elétrica";
                }
                // Slots 3 and 4 are switched off so that only this location's two areas remain
                // visible.
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "工作区";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "控制室";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Área de Trabajo";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Sala de Control";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Área de Trabalho";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Sala de Controle";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[11];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[12];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 11);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 12);
                break;
            // Type 7 uses sprites 13 and 14 with matching loot types, and it queues no event
            // quest.
            case 7:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Prison";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Prisión";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Prisão";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);


                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "监狱牢房";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "行政办公室";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Células de Prisión";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Oficinas Administrativas";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Celas da Prisão";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Escritórios Administrativos";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[13];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[14];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 13);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 14);
                break;
            // Type 8 uses sprites 15 and 16 with matching loot types. Sprite 16 is used again by
            // slot 2 of type 10.
            case 8:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "工厂";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Fábrica Industrial";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Fábrica Industrial";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "生产区";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Offices";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Área de producción";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Oficinas";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Área de produção";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Escritórios";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[15];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[16];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 15);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 16);
                break;
            // Type 9, like type 5, leaves the panel exactly as it was.
            case 9:
                break;
            // Type 10 reuses sprite 2 and sprite 16 from other locations and gives loot types 17
            // and 18. It is the only case that shows or hides the action area, and the only one
            // whose quest conditions combine two entries.
            case 10:
                if (this.language == Language.Chinese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Airport";
                }
                if (this.language == Language.Spanish)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Aeropuerto";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationPanel.transform.GetChild(2).GetComponent<Text>().text = "Aeroporto";
                }
                LocationAreaType1.gameObject.SetActive(true);
                LocationAreaType2.gameObject.SetActive(true);
                LocationAreaType3.gameObject.SetActive(false);
                LocationAreaType4.gameObject.SetActive(false);

                if (this.language == Language.Chinese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "终端&购物区";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "行政区";
                }
                if (this.language == Language.Spanish)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Terminales y área de compras";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Área administrativa";
                }
                if (this.language == Language.Portuguese)
                {
                    LocationAreaType1.transform.GetChild(1).GetComponent<Text>().text = "Terminais e Área comercial";
                    LocationAreaType2.transform.GetChild(1).GetComponent<Text>().text = "Área administrativa";
                }

                LocationAreaType1.GetComponent<Image>().sprite = this.locationsExploreSprites[2];
                LocationAreaType2.GetComponent<Image>().sprite = this.locationsExploreSprites[16];
                this.SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject, 17);
                this.SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject, 18);
                // The action area is shown only while quest entry 2 is exactly 100 and entry 3 is
                // still 0. For example, entries of 100 and 0 show it, while 99 and 0, or 100 and
                // 1, hide it. The else branch matters because no other case touches
                // LocationAreaAction, so without it an area shown earlier would stay visible here.
                if (GetQuests()[2] == 100 && GetQuests()[3] == 0)
                {
                    LocationAreaAction.SetActive(true);
                    // Action number 0 is the only value RefreshLocationActionArea fills in, so
                    // passing 0 is what writes the cleared text, the sprite and the description.
                    RefreshLocationActionArea(0);
                }
                else
                {
                    LocationAreaAction.SetActive(false);
                }
                // Both follow-up events require quest entry 5 to still be 0. Entry 3 equal to 2
                // queues event 51, and equal to 4 queues event 52. Other values of entry 3, such
                // as 1 or 3, queue nothing here.
                if (GetQuests()[3] == 2 && GetQuests()[5] == 0)
                {
                    SetPendingEventQuest(51);
                }
                if (GetQuests()[3] == 4 && GetQuests()[5] == 0)
                {
                    SetPendingEventQuest(52);
                }
                break;
            // Unknown codes return without touching the panel. Nothing follows the switch, so this
            // return ends the method the same way a break would.
            default:
                return;
        }
    }

    /// <summary>
    /// Fills the children of the action area from the current location object. The type 10 case
    /// calls it right after activating LocationAreaAction. auxCurrentLocation must carry a Location
    /// component, because its cleared percentage is read first.
    /// </summary>
    private void RefreshLocationActionArea(int setActionNumber)
    {
        // The percentage is read before the label prefix is chosen and before the action number is
        // checked, so the component lookup happens even when no text ends up being written.
        float value = auxCurrentLocation.GetComponent<Location>().GetLocationActionPercentage();
        // The prefix starts as the English form and is replaced for Spanish and Portuguese; every
        // other language keeps it. This method checks GetLanguage(), while the method above reads
        // the language field.
        string text = "Cleared: ";
        if (GetLanguage() == Language.Chinese)
        {
            text = "Cleared: ";
        }
        if (GetLanguage() == Language.Spanish)
        {
            text = "Limpio: ";
        }
        if (GetLanguage() == Language.Portuguese)
        {
            text = "Limpo: ";
        }
        // Values above 100 are capped, so the label never reads more than 100.0%. For example,
        // 112.5 is shown as 100.0%. There is no lower bound, so a negative value is shown as it
        // is.
        if (value > 100f)
        {
            value = 100f;
        }
        // Only action number 0 has content. Any other number still computes the percentage and the
        // prefix but leaves all three children unchanged.
        if (setActionNumber == 0)
        {
            // F1 keeps one decimal place, so a Spanish player at 42.37 sees Limpio: 42.4%. The
            // prefix and the percent sign are joined around the number.
            LocationAreaAction.transform.GetChild(1).GetComponent<Text>().text = text + value.ToString("F1") + "%";
            // Child 2 gets the first action sprite, and child 3 gets a fixed description that does
            // not go through the language checks above.
            LocationAreaAction.transform.GetChild(2).GetComponent<Image>().sprite = locationEventActionSprite[0];
            LocationAreaAction.transform.GetChild(3).GetComponent<Text>().text = "清理跑道为飞机着陆做准备";
        }
    }
}
