/*
 * Shows a localized tooltip when the pointer enters a UI element and hides it when the pointer
 * leaves. The enter handler first fills the tooltip's text from the integer tooltipNumber, then
 * activates the tooltip object; the exit handler only deactivates it. Text comes from two sources.
 * Most cases pick an inline string by comparing the GameManager's current language against three
 * values. The stat and damage readouts instead resolve keys through LocalizationManager.instance.
 * Several tooltips read live state from the MapGenerator's selected character group and the
 * GameManager's selected card index, so that selection must be valid whenever those tooltips are
 * hovered.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;

/// <summary>
/// Unity calls OnPointerEnter and OnPointerExit because the class implements the two EventSystems
/// interfaces. That needs an EventSystem in the scene and a raycast target on this element for the
/// pointer to hit.
/// </summary>
public class TooltipScript : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Shared panel that is filled, shown and hidden. SetTooltip expects its child at index 1 to
    /// carry a UI Text, and the object itself to have a RectTransform and a FollowMouse component;
    /// if any of these is missing, hovering throws. Several TooltipScript instances can point at
    /// the same panel, because each rewrites the text before showing it.
    /// </summary>
    public GameObject tooltip;

    /// <summary>
    /// Cached once in Awake. It supplies the language compared in most cases and the selected card
    /// index used to pick a character.
    /// </summary>
    private GameManager gameManager;
    /// <summary>
    /// Cached once in Awake. It supplies the selected character group for cases 14 to 25 and the
    /// current rain level for case 40.
    /// </summary>
    private MapGenerator mapGenerator;
    /// <summary>
    /// Picks which switch branch SetTooltip runs and is set per instance. A value with no matching
    /// case, such as 26 to 39 or 44 to 49, writes no text, so the panel shows whatever the
    /// previously hovered element left.
    /// </summary>
    public int tooltipNumber;

    /// <summary>
    /// Awake runs before this component can receive pointer events, so both cached references are
    /// in place before SetTooltip first reads them.
    /// </summary>
    void Awake()
    {
        // If no active object has the tag, FindGameObjectWithTag returns null and the chained
        // GetComponent throws here, at load time rather than on hover.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        // Same lookup pattern as the line above, by a different tag; the same null rule applies.
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    /// <summary>
    /// Called by the EventSystem each time the pointer enters this element, so the text is rebuilt
    /// on every hover and reflects the character's current state.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        // The text is written before the panel is activated. This way the first visible frame
        // already shows this element's content rather than the text from the last hovered element.
        SetTooltip(tooltipNumber);

        tooltip.SetActive(true);
    }

    /// <summary>
    /// The exit handler leaves the text as it is; the next enter, from this or any other element,
    /// overwrites it.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        // Only hides the panel; no field of this component changes.
        tooltip.SetActive(false);
    }

    /// <summary>
    /// Writes the tooltip text for tipNumber, then updates FollowMouse.distanceY. Within a branch
    /// the assignments run top to bottom and the last one that fires wins, so later conditions take
    /// precedence over earlier ones. The language is read again from GameManager at every check.
    /// When it matches none of the three values tested, the language-gated branches write nothing,
    /// while cases 20 to 25 still write because they rely on LocalizationManager keys.
    /// </summary>
    private void SetTooltip(int tipNumber)
    {
        // The cases fall into four groups. Cases 0 to 13 and 41 to 57 are fixed labels. Cases 14
        // to 19 are body-part labels that depend on the selected character's condition. Cases 20
        // to 25 are stat breakdowns, and case 40 depends on rain. There is no default branch.
        switch (tipNumber)
        {
            // Cases 0 to 12 are fixed category labels with one string per language. Each line
            // evaluates its own language comparison, so at most one of the three assignments
            // fires.
            case 0:
                // The string sits in the Text on child 1 of the panel, the same child every branch
                // writes to.
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("近战武器"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Armas Cuerpo-a-Cuerpo"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Armas Brancas"); }
                break;
            case 1:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Firearms"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Armas de Fuego"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Armas de Fogo"); }
                break;
            case 2:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Clothes"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Ropa"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Roupas"); }
                break;
            case 3:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Accessories"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Accesorios"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Acessórios"); }
                break;
            case 4:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Consumables"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Consumibles"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Consumíveis"); }
                break;
            case 5:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Food"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Comida"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Comida"); }
                break;
            case 6:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Resources"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Recursos"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Recursos"); }
                break;
            case 7:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Wood"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Madera"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Madeira"); }
                break;
            case 8:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("建造材料"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Materiales de Construcción"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Materiais de Construçáo"); }
                break;
            case 9:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Tools"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Herramientas"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Ferramentas"); }
                break;
            case 10:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("机械零件"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Piezas Mecánicas"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Peças Mecânicas"); }
                break;
            case 11:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Circuits"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Circuitos"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Circuitos"); }
                break;
            case 12:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("高级工具"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Herramientas Avanzadas"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Ferramentas Avançadas"); }
                break;
            // Fixed label for a transfer action, gated by language like the category labels above.
            case 13:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("送至团队背包"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Transferir al inventario"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Transferir para o inventario"); }
                break;
            // The body-part cases 14 to 19 fetch the character at
            // GetCurrentSelectedCardCharacterIndex in the selected group's list. The group object
            // must carry a CharacterGroup and the index must lie within the list, or the lookup
            // throws. The character is only fetched inside a matching language branch, so with no
            // matching language nothing is read.
            case 14:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) 
                { 
                    // The plain body-part name is written first, so it is what remains when no
                    // condition below holds.
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Head");
                    // When the head is infected the plain label is replaced; the head has no
                    // amputation state to check.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("头部感染");
                    }
                }
                // The Spanish block repeats the same two-step pattern: the base label, then an
                // override when the head is infected.
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cabeza");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cabeza Infectada");
                    }
                }
                // The Portuguese block repeats the same two-step pattern as the two blocks above.
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cabeça");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cabeça Infectada");
                    }
                }
                break;
            // The left arm gets up to four writes in a fixed order: base name, infected,
            // amputated, prosthetic. The last true condition decides the text. For example,
            // InfectedInTheLeftArm true and HasLeftArm false ends on the amputation text, because
            // that assignment comes after the infection one. If HasArmProsthetic() is also true,
            // the prosthetic text replaces both.
            case 15:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) 
                { 
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左臂");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左臂感染");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        // The amputation text states a penalty of 2 strength, the same -2 per
                        // missing arm that case 20 adds up.
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左臂截肢\n-2力量");
                    }
                    // HasArmProsthetic() is called without a side, so this check and the matching
                    // check in case 16 read the same result for the character.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("假手\n消除截肢带来的负面影响");
                    }
                }
                // The Spanish block runs the same four writes in the same order, so the precedence
                // is identical across languages.
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Izquierdo");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Izquierdo Infectado");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Izquierdo Amputado\n-2 FUERZA");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo protésico\nNiega la bonificación negativa de amputación");
                    }
                }
                // The Portuguese block runs the same four-step order as the two blocks above.
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Esquerdo");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Esquerdo Infectado");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Esquerdo Amputado\n-2 FORÇA");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço protético\nNega bônus negativo de amputação");
                    }
                }
                break;
            // The right arm follows the same four-step override order as case 15, using
            // InfectedInTheRightArm and HasRightArm.
            case 16:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) 
                { 
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右臂");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右臂感染");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右臂截肢\n-2力量");
                    }
                    // This is the same side-less prosthetic check as in case 15. When it returns
                    // true, it replaces the infected and amputated texts written above.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("假手\n消除截肢带来的负面影响");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Derecho");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Derecho Infectado");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo Derecho Amputado\n-2 FUERZA");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Brazo protésico\nNiega la bonificación negativa de amputación");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Direito");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Direito Infectado");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço Direito Amputado\n-2 FORÇA");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Braço protético\nNega bônus negativo de amputação");
                    }
                }
                break;
            // The left leg uses the same override order as the arms, with the leg fields and
            // HasLegProsthetic(). The amputation text names a speed penalty of 2, matching the -2
            // per missing leg that case 21 adds up.
            case 17:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) 
                { 
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左腿");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左腿感染");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("左腿截肢\n-2速度");
                    }
                    // HasLegProsthetic() takes no side, so case 18 reads the same result for the
                    // right leg.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("假腿\n消除截肢带来的负面影响");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Izquierda");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Izquierda Infectada");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Izquierda Amputada\n-2 VELOCIDAD");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Protésica\nNiega la bonificación negativa de amputación");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Esquerda");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Esquerda Infectada");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Esquerda Amputada\n-2 RAPIDEZ");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna protética\nNega bônus negativo de amputação");
                    }
                }
                break;
            // The right leg mirrors case 17, using InfectedInTheRightLeg and HasRightLeg.
            case 18:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) 
                { 
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右腿");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右腿感染");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("右腿截肢\n-2速度");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("假腿\n消除截肢带来的负面影响");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Derecha");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Derecha Infectada");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Derecha Amputada\n-2 VELOCIDAD");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Pierna Protésica\nNiega la bonificación negativa de amputación");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Direita");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Direita Infectada");
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna Direita Amputada\n-2 RAPIDEZ");
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Perna protética\nNega bônus negativo de amputação");
                    }
                }
                break;
            // The torso has only two states, base and infected; it has no amputation or prosthetic
            // checks.
            case 19:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Torso");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("躯干感染");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Torso");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Torso infectado");
                    }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Torso");
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Torso Infectado");
                    }
                }
                break;
            // Strength breakdown. Unlike the body-part cases, the character is fetched with no
            // language check, so the selection must be valid whatever the language is. The text is
            // assembled from LocalizationManager keys and a divider line, then written once at the
            // end.
            case 20:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    // The header and base line always appear; the base value is GetBaseStrength(),
                    // shown after an arrow.
                    string textS = LocalizationManager.instance.GetLocalizedValue("strengthinfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("basetrength") + " -> " + cS.GetBaseStrength();
                
                    // A bonus line is added only for a positive BonusStrength; a zero or negative
                    // bonus is not listed.
                    if (cS.BonusStrength > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("bonustrength") + " -> " + cS.BonusStrength; }

                    // Adds -2 for each missing arm, giving 0, -2 or -4. For example, with base 5,
                    // BonusStrength 2 and the left arm missing, the text gains lines ending in "->
                    // 5", "-> 2" and "-> -2".
                    int subStrenght = 0;
                    if (!cS.HasLeftArm) { subStrenght = subStrenght - 2; }
                    if (!cS.HasRightArm) { subStrenght = subStrenght - 2; }
                    // This line is added only when at least one arm is missing. The printed number
                    // already carries its minus sign.
                    if (subStrenght < 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("fromamp") + " -> " + subStrenght; }

                    // Only this final assignment touches the Text; the string is built up in a
                    // local variable before it.
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                }
                break;
            // Speed breakdown, built like case 20 but from GetBaseSpeed(), BonusSpeed and the two
            // leg fields.
            case 21:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    string textS = LocalizationManager.instance.GetLocalizedValue("speedinfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("basespeed") + " -> " + cS.GetBaseSpeed();

                    if (cS.BonusSpeed > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("bonuspeed") + " -> " + cS.BonusSpeed; }

                    // Adds -2 per missing leg, giving 0, -2 or -4. The result is printed under the
                    // same "fromamp" key as the arm penalty, and only when it is negative.
                    int subStrenght = 0;
                    if (!cS.HasLeftLeg) { subStrenght = subStrenght - 2; }
                    if (!cS.HasRightLeg) { subStrenght = subStrenght - 2; }
                    if (subStrenght < 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("fromamp") + " -> " + subStrenght; }
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                }
                break;
            // Focus breakdown: a header, the base line and a bonus line only when BonusFocus is
            // positive. There is no penalty line.
            case 22:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    string textS = LocalizationManager.instance.GetLocalizedValue("focusinfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("basefocus") + " -> " + cS.GetBaseFocus();

                    if (cS.BonusFocus > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusfocus") + " -> " + cS.BonusFocus; }
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                }
                break;
            // Endurance breakdown, same shape as case 22: base line always, bonus line only when
            // positive.
            case 23:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    string textS = LocalizationManager.instance.GetLocalizedValue("enduranceinfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("basendurance") + " -> " + cS.GetBaseEndurance();

                    if (cS.BonusEndurance > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusendurance") + " -> " + cS.BonusEndurance; }
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                }
                break;
            // Intelligence breakdown, same shape as case 22.
            case 24:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    string textS = LocalizationManager.instance.GetLocalizedValue("intelligenceinfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("baseintelligence") + " -> " + cS.GetBaseIntelligence();

                    if (cS.BonusIntelligence > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusintelligence") + " -> " + cS.BonusIntelligence; }
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                }
                break;
            // Damage breakdown, which branches on whether a weapon is equipped. Each contribution
            // is printed as a min-max range, so fixed amounts appear with equal ends.
            case 25:
                {
                    CharacterStats cS = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
                    // Unarmed path: the stats line prints GetStrengh() as both ends of the range,
                    // so strength 6 shows "6-6".
                    if (cS.EquipmentWeaponItem == null)
                    {
                        string textS = LocalizationManager.instance.GetLocalizedValue("daminfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("fromstats") +  " -> " + cS.GetStrengh() + "-" + cS.GetStrengh();
                        int fistMod = 0;
                        // Perk id 13 in the perk list adds a flat 3 to the unarmed range. It is
                        // shown as "3-3" and left out when the perk is absent.
                        if (cS.GetPerkList().Contains(13))
                        {
                            fistMod = fistMod + 3;
                        }
                        if(fistMod > 0) 
                        { 
                            textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("fromfist") + " -> " + fistMod + "-" + fistMod; 
                        }
                        
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                    }
                    else
                    {
                        // Armed path: the weapon line shows the item's minimum and maximum attack
                        // bonus as the range.
                        string textS = LocalizationManager.instance.GetLocalizedValue("daminfo") + "\n-------------------------------------\n" + LocalizationManager.instance.GetLocalizedValue("fromweapon") + " -> " + cS.EquipmentWeaponItem.GetMinAttackBonus() + "-" + cS.EquipmentWeaponItem.GetMaxAttackBonus();
                        // The stat contribution comes from GetStatDamage() and is printed as a
                        // fixed "n-n" range only when positive.
                        int subDam = cS.GetStatDamage();
                        if (subDam > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("fromstats") + " -> " + subDam + "-" + subDam; }
                        // The perk contribution from GetPerkDamage() follows the same rule: it is
                        // listed only when above zero.
                        int subDamPerk = cS.GetPerkDamage();
                        if (subDamPerk > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("fromperks") + " -> " + subDamPerk + "-" + subDamPerk; }
                        // Mods raise the two ends separately: GetMods()[0] == 1 sets the maximum
                        // to 4, and GetMods()[1] == 1 sets the minimum to 4. With only mod 0 the
                        // line prints "0-4"; with both it prints "4-4". GetMods() must return at
                        // least two entries, or the indexing throws.
                        int subDamMod = 0;
                        int subDamModMax = 0;
                        if (cS.EquipmentWeaponItem.GetMods()[0] == 1) { subDamModMax = 4; }
                        if (cS.EquipmentWeaponItem.GetMods()[1] == 1) { subDamMod = 4; }
                        // The mods line appears if either end is raised, so a single installed mod
                        // is still shown.
                        if (subDamMod > 0 || subDamModMax > 0) { textS = textS + "\n" + LocalizationManager.instance.GetLocalizedValue("frommods") + " -> " + subDamMod + "-" + subDamModMax; }
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = textS;
                    }
                }
                break;
            // Each rain level from 1 to 3 has its own description listing combat effects.
            // GetCurrentRainLevel() is called again for each comparison, and any other level
            // writes nothing, leaving the previous text.
            case 40:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese)
                {
                    // Each level's string embeds newlines, so the panel shows a title line
                    // followed by one line per effect.
                    if (mapGenerator.GetCurrentRainLevel() == 1) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("小雨\n无不良影响"); }
                    if (mapGenerator.GetCurrentRainLevel() == 2) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("中雨\n近战伤害-10%\n枪械伤害-10%"); }
                    if (mapGenerator.GetCurrentRainLevel() == 3) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("大雨\n近战伤害-20%\n枪械伤害-25%\n视野-1"); }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish)
                {
                    if (mapGenerator.GetCurrentRainLevel() == 1) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Lluvia ligera\nSin efecto adverso"); }
                    if (mapGenerator.GetCurrentRainLevel() == 2) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Lluvia mediana\n-10% daño cuerpo a cuerpo\n-10% daño de arma de fuego"); }
                    if (mapGenerator.GetCurrentRainLevel() == 3) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Lluvia Fuerte\n-20% daño cuerpo a cuerpo\n-25% daño de arma de fuego\n-1 línea de visión"); }
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese)
                {
                    if (mapGenerator.GetCurrentRainLevel() == 1) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Chuva leve\nNenhum efeito adverso"); }
                    if (mapGenerator.GetCurrentRainLevel() == 2) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Chuva Média\n-10% de dano corpo-a-corpo\n-10% danos por arma de fogo"); }
                    if (mapGenerator.GetCurrentRainLevel() == 3) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Chuva forte\n-20% de dano corpo-a-corpo\n-25% danos por arma de fogo\n-1 linha de visão"); }
                }
                break;
            // Cases 41 to 57 are fixed labels for map objects and actions, one string per
            // language. Cases 52 and 56 produce identical text.
            case 41:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("高级卫星天线"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Antena Parabólica Avanzada"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Antena Parabólica Avançada"); }
                break;
            case 42:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("高级无线电传输器"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Transmisor de Radio Avanzado"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Transmissor de Rádio Avançado"); }
                break;
            case 43:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Military Radio Codes"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Códigos de Radio Militar"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Códigos de Rádio Militar"); }
                break;
            // Case numbers jump from 43 to 50, so tooltipNumber values 44 to 49 fall through the
            // switch without writing.
            case 50:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Special Military Safe"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Caja Fuerte Militar Especial"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cofre Militar Especial"); }
                break;
            case 51:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("开始补充燃料"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Comenzar a Repostar"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Iniciar o reabastecimento"); }
                break;
            case 52:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("获得救援"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Conseguir rescate"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Obter resgate"); }
                break;
            case 53:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("修理通讯中心"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Reparar el centro de comunicaciones"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Reparar o centro de comunicações"); }
                break;
            case 54:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("使用通讯中心"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Usar el centro de comunicaciones"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Use o centro de comunicações"); }
                break;
            case 55:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("联系救援"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Contacte sobre el rescate"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Contato acerca do resgate"); }
                break;
            case 56:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("获得救援"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Conseguir rescate"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Obter resgate"); }
                break;
            // The last case; after it, control reaches the distance update that every path shares.
            case 57:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("探索保险库"); }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Bóveda Segura de Investigación"); }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) { tooltip.transform.GetChild(1).GetComponent<Text>().text = ("Cofre de Pesquisa"); }
                break;
        }
        // Runs after every branch, including those that wrote nothing. It sets
        // FollowMouse.distanceY to half the panel height read from RectTransform.sizeDelta.y,
        // using the size the panel has at the moment of this call. A panel 120 units tall gives
        // 60.
        tooltip.GetComponent<FollowMouse>().distanceY = tooltip.GetComponent<RectTransform>().sizeDelta.y / 2;
    }
}
