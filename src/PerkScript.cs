/*
 * Shows localized hover tooltips for perk buttons, using one shared tooltip object held by
 * GameManager: entering a button turns it on, fills its title and description and the red
 * requirement bar, and shows the button's arrow; leaving hides both again. With isToChoose set,
 * buttonType is a perk id, and SetButtonTypeTooltip checks the selected character's level,
 * intelligence and perks for prerequisites. Otherwise buttonType is a slot in that character's
 * perk list; the id found there is kept in numberOfPerkInTheCharListOfPerks and shown by
 * SetButtonStaticTooltip without requirements. Both paths find the character through
 * MapGenerator's selected group and GameManager's current card index.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Component for a single perk button. Both public handlers receive a button GameObject as an
/// argument, so the arrow they toggle is child 0 of the object passed in, which need not be the
/// object this script sits on. The tooltip is not owned here: every button writes into the same
/// GameManager.TooltipPerk, so the button hovered last decides what it shows.
/// </summary>
public class PerkScript : MonoBehaviour {
	
	/// <summary>
	/// Cached in Awake and read on every hover for three things: the tooltip object, the current
	/// language and the index of the selected character card.
	/// </summary>
	GameManager gameManager;
	/// <summary>
	/// Cached in Awake. Its selectedCharacterGroup supplies the character whose perks, level and
	/// intelligence the tooltips describe, so it must be set before any button is hovered.
	/// </summary>
	MapGenerator mapGenerator;
	/// <summary>
	/// Perk id read from the character's perk list on the non-choose path. It starts at -1, which
	/// matches no case and lies outside the 50 to 66 profession range. It is rewritten just before
	/// SetButtonStaticTooltip reads it on each hover, so the value always belongs to the current
	/// hover.
	/// </summary>
	int numberOfPerkInTheCharListOfPerks = -1;
	/// <summary>
	/// Meaning depends on isToChoose. When true, it is a perk id that the switch uses directly.
	/// When false, it is a position in the selected character's perk list, and the id stored at
	/// that position is what gets shown.
	/// </summary>
	public int buttonType;
	/// <summary>
	/// Chooses the tooltip path in OnMouseEnter_Button; only the choose path can turn on the red
	/// requirement bar.
	/// </summary>
	public bool isToChoose;
	
    /// <summary>
    /// Runs once before any hover, so both references are ready when the handlers first fire.
    /// </summary>
    void Awake () {
    	// FindGameObjectWithTag returns null when no active object carries the tag, and calling
    	// GetComponent on that null throws. An active object tagged manager with a GameManager
    	// component must therefore exist when this button wakes.
    	this.gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
		// The same requirement holds for an active object tagged generator that holds a
		// MapGenerator.
		this.mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }
	//该函数在鼠标停留至按钮时触发，显示对应的提示信息
	public void OnMouseEnter_Button(GameObject thisButtonObject)
	{
		//开启提示信息
		this.gameManager.TooltipPerk.SetActive(true);
		//这个函数将提示信息上的文本设置为名称和简介
		if(this.isToChoose)
		{
			// In choose mode buttonType already is the perk id, so no lookup into the perk list is
			// needed. The method reads the character itself to check prerequisites.
			this.SetButtonTypeTooltip(this.gameManager.TooltipPerk);
		}
		else
		{
			// Walks from the selected group to its character list, then to the currently selected
			// card, then to that character's perk list at slot buttonType. For example, with a
			// perk list of [0, 4, 53] and buttonType 2, the stored id is 53, which the static
			// tooltip shows as profession entry 3. buttonType must be a valid index into that list
			// for the read to succeed.
			this.numberOfPerkInTheCharListOfPerks = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.gameManager.GetCurrentSelectedCardCharacterIndex()].GetPerkList()[this.buttonType];
			// Must run after the assignment above, because the switch inside reads the field
			// rather than taking a parameter.
			this.SetButtonStaticTooltip(this.gameManager.TooltipPerk);
		}
		//开启按钮底部的深色箭头
		thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
	}

	//该函数在鼠标离开按钮时触发
	public void OnMouseExit_Button(GameObject thisButtonObject)
	{
		//关闭按钮底部的深色箭头
		thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
		//关闭提示信息
		this.gameManager.TooltipPerk.SetActive(false);
	}

	/// <summary>
	/// Fills the title and description for a perk the character already holds, keyed by
	/// numberOfPerkInTheCharListOfPerks. Ids 0 to 23 are built-in perks whose text is written
	/// inline for each language. Ids 50 to 66 are profession entries read through
	/// LocalizationManager. No requirement message is produced on this path.
	/// </summary>
	void SetButtonStaticTooltip(GameObject tooltip)
	{
		CharacterStats hireTarget = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.gameManager.GetCurrentSelectedCardCharacterIndex()];
		// The tooltip is shared with the choose path, which may have left the red bar on after an
		// earlier hover. Hiding it first keeps an owned perk from showing a stale requirement.
		tooltip.transform.GetChild(3).gameObject.SetActive(false);//红色条状区域这时候应该隐藏
		// An id that matches no case and is not in 50 to 66, such as the starting -1 or 30, writes
		// nothing. The title and description then keep whatever the previous hover put there.
		switch(this.numberOfPerkInTheCharListOfPerks)
		{
			case 0:
				// The three language tests are separate ifs, not else-ifs, and GetLanguage is
				// called for each. At most one can match. Any language other than Chinese, Spanish
				// or Portuguese matches none and leaves both text fields unchanged.
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					// Child 1 of the tooltip holds the title Text and child 2 holds the
					// description Text. Every case writes these same two children, so the
					// tooltip's child order must stay as title at 1, description at 2 and red bar
					// at 3.
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最大伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Daño Máximo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Dano Máximo com Armas de Fogo";
				}
			// Every case ends in break because C# does not allow control to fall through from a
			// case that contains statements.
			break;
			// Tier II of the firearm chain; in choose mode it requires id 0 first.
			case 1:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最小伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo com Armas de Fogo";
				}
			break;
			// Tier III of the firearm chain; in choose mode it requires id 1.
			case 2:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最大/最小伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas de Fogo";
				}
			break;
			// Id 3 adds 10% to the chance of finding items and has no prerequisite in either path.
			case 3:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "目光如炬";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "找到道具的几率+10%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Buenos Ojos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de posibilidades de encontrar Objetos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bons Olhos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de chance de encontrar Artigos";
				}
			break;
			// Ids 4 to 6 form the melee chain and mirror the firearm one: +4 maximum, then +4
			// minimum, then +2 to both.
			case 4:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最大近战伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Máximo con armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Máximo com armas corpo a corpo";
				}
			break;
			// Tier II of the melee chain; choosing it requires id 4.
			case 5:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最小近战伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Mínimo con armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Mínimo com armas corpo a corpo";
				}
			break;
			// Tier III of the melee chain; choosing it requires id 5.
			case 6:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最小/最大近战伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas corpo a corpo";
				}
			break;
			// Id 7 adds 5% to the chance of dodging a zombie attack.
			case 7:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasion";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "躲闪僵尸攻击的几率+5%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasión";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de probabilidad de esquivar un ataque zombie";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasão";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de chance de se esquivar de um ataque de zumbis";
				}
			break;
			// Id 8 halves negative morale effects and doubles positive ones.
			case 8:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "精神抖擞";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "士气消极的效果减半且振奋士气的效果加倍";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza Erguida";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Toma solo la mitad de la moral negativa y dobla la moral positiva";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça Erguida";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Leva apenas metade da moral negativa e dobra a moral positiva";
				}
			break;
			// Id 9 halves the food the character needs.
			case 9:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "小胃口";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "所需的食物减半";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Panza Pequeña";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necesidade de Comida reducida a la mitad";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Barriga Pequena";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necessidades de Comida reduzidas para metade";
				}
			break;
			// Ids 10, 16, 17 and 18 unlock crafting of ammunition, firearms, medical items and the
			// Z virus immunity. Only the choose path attaches level, intelligence or perk
			// requirements to them.
			case 10:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "弹药专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作弹药";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Municiones";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede fabricar municiones";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Munições";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode fabricar Munições";
				}
			break;
			// Id 11 adds 20% to the success chance of amputations.
			case 11:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Butcher";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "截肢的成功率+20%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carnicero";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputaciones tienen +20% de posibilidades de tener éxito";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carniceiro";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputações têm +20% de chance de serem bem sucedidas";
				}
			break;
			// Id 12 doubles crafting speed.
			case 12:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Craftsmanship";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "制作物品的速度加倍";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produce objetos 2x más rapidos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produz artigos 2x mais rápido";
				}
			break;
			// Id 13 grants +3 attack while no weapon is equipped.
			case 13:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptive";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "若没有装备武器则+3攻击";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque si no tiene un arma equipada";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptativo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque se não tiver arma equipada";
				}
			break;
			// Id 14 gives an extra chance of finding a painkiller whenever an item is found.
			case 14:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Junkie";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "找到道具时有额外几率能找到止痛药";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogadicto";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Al encontrar un artículo, también puede encontrar un analgésico";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Ao encontrar um item, também pode encontrar um analgésico";
				}
			break;
			// Id 15 halves the chance of triggering traps or walking into dangerous situations.
			case 15:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "脚步轻盈";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "触发陷阱或落入险境的几率-50%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pie Ligero";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de probabilidad de activar trampas o entrar en situaciones peligrosas";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pé Leve";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de chance de ativar armadilhas ou meter-se em situações perigosas";
				}
			break;
			// Id 16 allows crafting and upgrading firearms; choosing it needs level 10.
			case 16:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "枪械专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制造和升级枪械";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Armas de Fogo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear y actualizar Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Armas de Fogo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar e atualizar Armas de Fogo";
				}
			break;
			// Id 17 allows crafting medical items; choosing it needs level 12 and intelligence 5.
			case 17:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "化学专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作医疗物品";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Quimicos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede elaborar objetos médicos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista Químico";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar artigos médicos";
				}
			break;
			// Id 18 allows crafting Z virus immunity; choosing it needs level 20, id 17 and
			// intelligence 8.
			case 18:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "病毒专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作Z病毒疫苗";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virólogo Experto";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear la inmunidad del virus Z";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Virologia";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar a imunidade ao vírus Z";
				}
			break;
			// Ids 19 to 22 are morale states. Ids 19 and 20 give a 20% and a 40% chance of not
			// attacking under low morale, and ids 21 and 22 give a 10% and a 20% chance of double
			// damage under high morale.
			case 19:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Afraid";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20%几率不会攻击（低士气影响）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Asustado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de no Atacar (moral baja)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Receoso";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de não Atacar (moral baixa)";
				}
			break;
			// The stronger low-morale state, with a 40% chance of not attacking.
			case 20:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Scared";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40%几率不会攻击（士气非常低影响）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Atemorizado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de probabilidad de no Atacar (moral muy baja)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Apavorado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de chance de não Atacar (moral muito baixa)";
				}
			break;
			// The milder high-morale state, with a 10% chance of double damage.
			case 21:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Encouraged";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "10%几率造成双倍伤害（高士气）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Alentado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "10% de probabilidad de duplicar el daño (moral positiva)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Encorajado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "10% de chance de dobrar o dano (moral positiva)";
				}
			break;
			// The stronger high-morale state, with a 20% chance of double damage.
			case 22:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confident";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20%几率造成双倍伤害（士气高昂）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confidente";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de duplicar el daño (moral muy positiva)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confiante";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de dobrar o dano (moral muito positiva)";
				}
			break;
			// Id 23 marks the character as immune to the Z virus. It is the highest built-in id in
			// this switch, and ids from 24 up to 49 have no text here.
			case 23:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Z病毒疫苗";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "该角色免疫Z病毒。";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Inmunidad al virus Z";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Este sobreviviente es inmune al virus Z.";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Imunidade ao vírus Z";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Este sobrevivente é imune ao vírus Z.";
				}
			break;
			// Reached by every id without a case, including -1 and the 24 to 49 range. Only the 50
			// to 66 window below writes anything.
			default:
				//50-66 对应职业
				if(this.numberOfPerkInTheCharListOfPerks >= 50 && this.numberOfPerkInTheCharListOfPerks <= 66)
				{
					// Subtracting 50 turns the id into a zero-based profession index that is
					// appended to the localization key. Id 50 reads professionNameList0, id 53
					// reads professionNameList3 and id 66 reads professionNameList16, so the
					// window covers 17 professions. The description key uses the same index, so
					// the name and text stay paired.
					tooltip.transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("professionNameList"+(this.numberOfPerkInTheCharListOfPerks-50));
					tooltip.transform.GetChild(2).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("professionDescList"+(this.numberOfPerkInTheCharListOfPerks-50));
				}
			break;
		}
	}

	

	/// <summary>
	/// Fills the tooltip for a perk offered for choosing, keyed directly by buttonType. For some
	/// perks it also lists the selected character's unmet prerequisites in the red bar. There are
	/// three kinds of requirement: already holding an earlier perk, a minimum currentLevel, and a
	/// minimum GetIntelligence value. Perks 17 and 18 combine several, one message per line.
	/// </summary>
	void SetButtonTypeTooltip(GameObject tooltip)
	{
		// The character tested against prerequisites. It is found the same way as on the
		// non-choose path: the selected group first, then the card index from GameManager.
		CharacterStats hireTarget = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.gameManager.GetCurrentSelectedCardCharacterIndex()];
		// Hiding the bar first makes it reflect only this hover. Each requirement branch below
		// turns it back on when something is missing, so a perk with no requirements, or one whose
		// requirements are met, ends with the bar hidden.
		tooltip.transform.GetChild(3).gameObject.SetActive(false);//红色条状区域这时候应该隐藏
		// Cases 0 to 20 are handled. Any other buttonType leaves the title and description
		// untouched and the bar hidden.
		switch(this.buttonType)
		{
			// Perk 0 starts the firearm chain and has no prerequisite.
			case 0:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最大伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Daño Máximo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Dano Máximo com Armas de Fogo";
				}
			break;
			// Perk 1 can be chosen only once perk 0 is in the character's list.
			case 1:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最小伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo com Armas de Fogo";
				}
				//该技能的前置技能检查
				if(this.isToChoose && !hireTarget.GetPerkList().Contains(0))
				{
					// The red bar, child 3, carries its message in its own child 0 Text, which is
					// a separate object from the title and description.
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要神枪手 I";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Tirador de Primera I";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Bom Atirador I";
					}
				}
			break;
			// Perk 2 needs perk 1. Together with the previous case, this forces the chain to be
			// taken in the order 0, 1, 2.
			case 2:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "神枪手 III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "枪械最大/最小伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas de Fogo";
				}
				//该技能的前置技能检查
				if(this.isToChoose && !hireTarget.GetPerkList().Contains(1))
				{
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要神枪手 II";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Tirador de Primera II";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Bom Atirador II";
					}
				}
			break;
			// Perks 3 and 4 have no prerequisite; perk 4 starts the melee chain.
			case 3:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "目光如炬";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "找到道具的几率+10%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Buenos Ojos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de posibilidades de encontrar objetos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bons Olhos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de chance de encontrar Artigos";
				}
			break;
			case 4:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最大近战伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Máximo con armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem I";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Máximo com armas corpo a corpo";
				}
			break;
			// Perk 5 needs perk 4 already in the list.
			case 5:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最小近战伤害+4";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Mínimo con armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem II";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Mínimo com armas corpo a corpo";
				}
				//该技能的前置技能检查
				if(this.isToChoose && !hireTarget.GetPerkList().Contains(4))
				{
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要残暴 I";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Salvaje I";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Selvagem I";
					}
				}
			break;
			// Perk 6 needs perk 5, which completes the melee chain 4, 5, 6.
			case 6:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "残暴 III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "最小/最大近战伤害+2";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas cuerpo a cuerpo";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem III";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas corpo a corpo";
				}
				//该技能的前置技能检查
				if(this.isToChoose && !hireTarget.GetPerkList().Contains(5))
				{
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要残暴 II";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Salvaje II";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Selvagem II";
					}
				}
			break;
			// Perks 7, 8 and 9 have no prerequisites.
			case 7:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasion";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "躲闪僵尸攻击的几率+5%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasión";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de probabilidad de esquivar un ataque zombie";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasão";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de chance de se esquivar de um ataque de zumbis";
				}
			break;
			case 8:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "精神抖擞";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "士气消极的效果减半且振奋士气的效果加倍";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza Erguida";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Toma solo la mitad de la moral negativa y dobla la moral positiva";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça Erguida";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Leva apenas metade da moral negativa e dobra a moral positiva";
				}
			break;
			case 9:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "小胃口";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "所需的食物减半";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Panza Pequeña";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necesidade de Comida reducida a la mitad";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Barriga Pequena";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necessidades de Comida reduzidas para metade";
				}
			break;
			// Perk 10 is the first perk gated by level rather than by another perk.
			case 10:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "弹药专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作弹药";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Municiones";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede fabricar municiones";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Munições";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode fabricar Munições";
				}
				//该技能的前置技能检查
				if(this.isToChoose && hireTarget.currentLevel < 5)
				{
					// The test is strictly below 5, so a level 4 character sees the bar and a
					// level 5 character does not.
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要5级以上";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 5";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 5";
					}
				}
			break;
			// Perk 11 has no prerequisite.
			case 11:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Butcher";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "截肢的成功率+20%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carnicero";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputaciones tienen +20% de posibilidades de tener éxito";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carniceiro";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputações têm +20% de chance de serem bem sucedidas";
				}
			break;
			// Perk 12 is gated at level 8.
			case 12:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Craftsmanship";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "制作物品的速度加倍";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produce objetos 2x más rapidos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produz artigos 2x mais rápido";
				}
				//该技能的前置技能检查
				if(this.isToChoose && hireTarget.currentLevel < 8)
				{
					// A character at currentLevel 7 sees the level 8 message; at 8 or above the
					// bar stays hidden.
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要8级以上";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 8";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 8";
					}
				}
			break;
			case 13:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptive";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "若没有装备武器则+3攻击";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque si no tiene un arma equipada";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptativo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque se não tiver arma equipada";
				}
			break;
			// Perks 13, 14 and 15 have no prerequisites.
			case 14:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Junkie";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "找到道具时有额外几率能找到止痛药";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogadicto";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Al encontrar un artículo, también puede encontrar un analgésico";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Ao encontrar um item, também pode encontrar um analgésico";
				}
			break;
			case 15:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "脚步轻盈";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "触发陷阱或落入险境的几率-50%";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pie Ligero";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de probabilidad de activar trampas o entrar en situaciones peligrosas";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pé Leve";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de chance de ativar armadilhas ou meter-se em situações perigosas";
				}
			break;
			// Perk 16 is gated at level 10.
			case 16:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "枪械专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制造和升级枪械";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Armas de Fogo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear y actualizar Armas de Fuego";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Armas de Fogo";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar e atualizar Armas de Fogo";
				}
				//该技能的前置技能检查
				if(this.isToChoose && hireTarget.currentLevel < 10)
				{
					// A character at currentLevel 9 sees the level 10 message; at 10 or above the
					// bar stays hidden.
					tooltip.transform.GetChild(3).gameObject.SetActive(true);
					if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "需要10级以上";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 10";
					}
					if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
					{
						tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 10";
					}
				}
			break;
			// Perk 17 has two independent requirements, level 12 and intelligence 5, and lists
			// every one that is missing.
			case 17:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "化学专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作医疗物品";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Quimicos";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede elaborar objetos médicos";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista Químico";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar artigos médicos";
				}
				//该技能的前置技能检查
				if(this.isToChoose)
				{
					// Messages are collected here and written once at the end rather than in each
					// branch. That way two missing requirements appear together, and the second
					// does not overwrite the first.
					string textToSet = "";
					// Strictly below 12 fails, so level 12 and up pass.
					if(hireTarget.currentLevel < 12)
					{
						// Each failing check turns the bar on. If both checks pass, the bar stays
						// hidden from the start of the method.
						tooltip.transform.GetChild(3).gameObject.SetActive(true);
						if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
						{
							textToSet += "需要12级以上";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
						{
							textToSet += "Requiere al menos Nivel 12";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
						{
							textToSet += "Requer pelo menos Nível 12";
						}
					}
					// The intelligence check runs whether or not the level check failed, so both
					// messages can appear.
					if(hireTarget.GetIntelligence() < 5)
					{
						// The newline is added only when a message is already present, so an
						// intelligence message on its own has no leading blank line. For example,
						// a Spanish character at currentLevel 10 with intelligence 3 gets Requiere
						// al menos Nivel 12, a newline, then Requiere 5 de Inteligencia.
						if(!textToSet.Equals(""))
						{
							textToSet+="\n";
						}
						tooltip.transform.GetChild(3).gameObject.SetActive(true);
						if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
						{
							textToSet += "需要5智慧";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
						{
							textToSet += "Requiere 5 de Inteligencia";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
						{
							textToSet += "Requer 5 de Inteligência";
						}
					}		
					// This assignment also runs when no requirement failed. The label then becomes
					// empty, while the bar itself stays hidden.
					tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = textToSet;
				}
			break;
			// Perk 18 stacks three requirements: level 20, owning perk 17, and intelligence 8.
			case 18:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "病毒专家";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "可制作Z病毒疫苗";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virólogo Experto";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear la inmunidad del virus Z";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Virologia";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar a imunidade ao vírus Z";
				}
				//该技能的前置技能检查
				if(this.isToChoose)
				{
					// Uses the same collect-then-write approach as perk 17, now with up to three
					// lines.
					string textToSet = "";
					// Strictly below 20 fails, so only level 20 and above passes.
					if(hireTarget.currentLevel < 20)
					{
						tooltip.transform.GetChild(3).gameObject.SetActive(true);
						if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
						{
							textToSet += "需要20级";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
						{
							textToSet += "Requiere Nivel 20";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
						{
							textToSet += "Requer Nível 20";
						}
					}
					// The only perk-based requirement in this case: perk 17 must already be in the
					// character's list, which chains the medical crafting perk before the virus
					// one.
					if(!hireTarget.GetPerkList().Contains(17))
					{
						if(!textToSet.Equals(""))
						{
							textToSet+="\n";
						}
						tooltip.transform.GetChild(3).gameObject.SetActive(true);
						if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
						{
							textToSet += "需要化学专家";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
						{
							textToSet += "Requiere Experto en Quimicos";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
						{
							textToSet += "Requer Especialista Químico";
						}
					}
					// Evaluated independently of the two checks above, so all three messages can
					// stack.
					if(hireTarget.GetIntelligence() < 8)
					{
						// The separator is placed the same way as before, so the messages keep
						// their order of level, then perk, then intelligence, whichever of them
						// are present.
						if(!textToSet.Equals(""))
						{
							textToSet+="\n";
						}
						tooltip.transform.GetChild(3).gameObject.SetActive(true);
						if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
						{
							textToSet += "需要8智慧";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
						{
							textToSet += "Requiere 8 de Inteligencia";
						}
						if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
						{
							textToSet += "Requer 8 de Inteligência";
						}	
					}
					// A Portuguese example: a character at level 15 who holds perk 17 and has
					// intelligence 6 fails the level and intelligence checks and passes the perk
					// check. The label reads Requer Nível 20, a newline, then Requer 8 de
					// Inteligência.
					tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = textToSet;
				}
			break;
			// Perk 19 is the milder low-morale state and has no prerequisite.
			case 19:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Afraid";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20%几率不会攻击（低士气影响）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Asustado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de no Atacar (moral baja)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Receoso";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de não Atacar (moral baixa)";
				}
			break;
			// Perk 20 is the stronger low-morale state and also has no prerequisite, so the bar
			// stays hidden.
			case 20:
				if(this.gameManager.GetLanguage() == GameManager.Language.Chinese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Scared";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40%几率不会攻击（士气非常低影响）";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Spanish)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Atemorizado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de probabilidad de no Atacar (moral muy baja)";
				}
				if(this.gameManager.GetLanguage() == GameManager.Language.Portuguese)
				{
					tooltip.transform.GetChild(1).GetComponent<Text>().text = "Apavorado";
					tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de chance de não Atacar (moral muito baixa)";
				}
			break;
		}
	}
}
