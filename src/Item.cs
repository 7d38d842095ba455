/*
 * Turns a numeric item ID into a game item: one large switch fills in names in three slots, a
 * category, attack and stat bonuses, a crafting cost, a build time and a starting quantity, and
 * both constructors run it. On top of that catalogue data, each instance keeps its own quantity
 * counter and a three-slot mod array; the last mod slot marks a firearm as silenced. Query methods
 * then classify the item, some by category and some only by ID range or fixed ID lists. So the
 * numbering carries meaning beyond the switch: 100s ammo, 1000s resources, 1100s junk, 2000s
 * melee, 3000s firearms, 4000s armor, 5000s accessories and helmets, 6000s consumables.
 */
using UnityEngine;

/// <summary>
/// A plain C# class rather than a component, so instances are made with new. Nothing here overrides
/// Equals, so two items with the same ID are still separate objects.
/// </summary>
public class Item {
    /// <summary>
    /// Category set by each catalogue case. isMelee is the first member, so it is the enum's zero
    /// value and the category an item reports when its ID matches no case.
    /// </summary>
    public enum TypeOfItem { isMelee, isFireArm, isArmor, isAccessory, isResource, isMedicalConsumable, isFood, isAmmo, isHelmet, isJunk }
    /// <summary>
    /// Read by the constructors to decide scrapability and by IsFood and isUseResource. The
    /// IsFirearm, IsMelee and IsLoudFirearm checks do not consult it and go by ID range instead.
    /// </summary>
    TypeOfItem typeOfItem;

    /// <summary>
    /// Key into SetItemById, fixed at construction. Apart from the mods, it is the only thing the
    /// copy constructor takes from its source.
    /// </summary>
    int itemID;
    /// <summary>
    /// Display names in three slots, chosen by GetItemName. An ID with no case leaves all three
    /// null.
    /// </summary>
    string itemName_en, itemName_es, itemName_pt;
    string itemDesc;

    /// <summary>
    /// Damage range for weapons and single-use ammo. Every catalogue entry keeps Min at or below
    /// Max; the sniper at 3005 uses 36 for both. Entries whose case sets neither, such as armor,
    /// food and ammo ID 100, keep 0 for both.
    /// </summary>
    int MinAttackBonus, MaxAttackBonus;

    /// <summary>
    /// Stat bonuses, set by armor, accessory and helmet cases and by adrenaline (6002), which sets
    /// speed, strength and focus to 3. Any bonus a case leaves out stays 0.
    /// </summary>
    int strenghBonus, speedBonus, focusBonus, enduranceBonus, intelligenceBonus;
    /// <summary>
    /// Health restored on use. Only food and medical cases set it; 6011 and 6012 set it explicitly
    /// to 0.
    /// </summary>
    int hpRestore;

    /// <summary>
    /// Crafting cost per resource slot. Going by the catalogue's own notes, the slots are 0 metal,
    /// 1 wood, 2 tools, 3 gun ammo, 4 circuits and 5 Virus Z. The length is fixed at 6, and unset
    /// slots stay 0, so an item with no recipe reports six zeros.
    /// </summary>
    int[] cost = new int[6];
    /// <summary>
    /// isScrapable is computed by the constructors from typeOfItem; the catalogue switch never
    /// writes it.
    /// </summary>
    bool weaponIsRanged, canBeSecondHandItem, isScrapable;

    bool isSilenced;

    /// <summary>
    /// Quantity or stack size. Only the ammo cases give a starting value: 100 for ID 100 and 1 for
    /// IDs 101 to 104. Every other item starts at 0 until InsertQuantity or NewQuantiy changes it.
    /// </summary>
    int uses;

    /// <summary>
    /// Three mod slots, all 0 on a new item. Slot 2 holding exactly 1 is what GetIsSilenced reads
    /// as a silencer; slots 0 and 1 are only stored and returned here.
    /// </summary>
    int[] mods = new int[3];

    /// <summary>
    /// Crafting time from the catalogue. Entries without a recipe stay at 0, for example every
    /// level 2 and 3 upgrade and all resources, junk, accessories and helmets.
    /// </summary>
    int timeToMake;

    string descEN, descES, descPT;

    /* #region Getters */
    public TypeOfItem GetTypeOfItem(){
      // An unknown ID reports isMelee here, because the switch never sets the field and isMelee is
      // the enum's zero value.
      return typeOfItem;
    }

    /// <summary>
    /// The ID alone picks the catalogue entry. Two items with the same ID can still differ in their
    /// mods and quantity.
    /// </summary>
    public int GetItemID(){
      return itemID;
    }

    /// <summary>
    /// Picks one of three stored names by comparing language against GameManager.Language
    /// constants. The Chinese constant selects itemName_en and the Spanish constant selects
    /// itemName_es. Only these two values are tested.
    /// </summary>
    public string GetItemName(int language){

     if (language == GameManager.Language.Chinese){
      return itemName_en;
     }
     else if (language == GameManager.Language.Spanish){
      return itemName_es;
     }
     else{
      // Fallback branch: any language value that matches neither constant lands here. For an
      // unknown ID this returns null rather than a name from another slot.
      return itemName_pt;
     }

    }

    /// <summary>
    /// Lower bound of the attack range, paired with GetMaxAttackBonus. Both are 0 for entries that
    /// set no attack, so armor, food and ammo ID 100 report a range of 0 to 0.
    /// </summary>
    public int GetMinAttackBonus(){
      return MinAttackBonus;
    }

    public int GetMaxAttackBonus(){
      return MaxAttackBonus;
    }

    /// <summary>
    /// The stat getters below return the raw catalogue bonus. Nothing in this class adds mods or
    /// quantity to them.
    /// </summary>
    public int GetStrenghBonus(){
      return strenghBonus;
    }

    public int GetSpeedBonus(){
      return speedBonus;
    }

    public int GetFocusBonus(){
      return focusBonus;
    }

    public int GetEnduranceBonus(){
      return enduranceBonus;
    }

    public int GetIntelligenceBonus(){
      return intelligenceBonus;
    }

    /// <summary>
    /// 0 for every item outside the food and medical cases, and also for 6011 and 6012.
    /// </summary>
    public int GetHpRestore(){
      return hpRestore;
    }

    public bool GetCanBeSecondHand(){
      return canBeSecondHandItem;
    }

    /// <summary>
    /// True for melee, firearm, armor, accessory, helmet and junk items, and for unknown IDs
    /// because those default to isMelee. False for resources, food, medical consumables and ammo.
    /// </summary>
    public bool IsScrapable(){
      return isScrapable;
    }

    /// <summary>
    /// Returns the item's own array, not a copy, so a caller that writes into it changes this
    /// item's recipe. Index it with the six slots described at the field.
    /// </summary>
    public int[] GetCost(){
      return cost;
    }

    /// <summary>
    /// 0 means the catalogue sets no build time for this ID; see the field note for which entries
    /// have one.
    /// </summary>
    public int GetTimeToMake(){
      return timeToMake;
    }

    /// <summary>
    /// Returns the live mods array. Writing to it has the same effect as SetMod, and GetIsSilenced
    /// and the copy constructor both read through this getter.
    /// </summary>
    public int[] GetMods(){

     return mods;

    }

    /// <summary>
    /// Writes one slot. modNumber must be 0, 1 or 2, or the array access throws
    /// IndexOutOfRangeException. Setting slot 2 to 1 on a 3000-range item makes GetIsSilenced true
    /// and IsLoudFirearm false.
    /// </summary>
    public void SetMod(int value, int modNumber){
      mods[modNumber] = value;
    }

    /// <summary>
    /// Adds value to the count with no bounds check, so a negative value subtracts and the count
    /// can go below 0. Example: uses 100 plus InsertQuantity(-30) gives 70. In the default
    /// unchecked context, int overflow wraps.
    /// </summary>
    public void InsertQuantity(int value){
      uses += value;
    }

    /// <summary>
    /// Overwrites the count outright, discarding the catalogue starting value; InsertQuantity adds
    /// to it instead.
    /// </summary>
    public void NewQuantiy(int value){
      uses = value;
    }

    /// <summary>
    /// Reads the counter the two methods above change. A fresh item with ID 100 returns 100; a
    /// fresh knife returns 0.
    /// </summary>
    public int GetQuantity(){

     return uses;

    }

    /* #endregion */

    /* #region constructor */

    public Item(int itemId){
      // Stored first because the next call passes this field. Swapping the two lines would look up
      // ID 0, which has no case.
      itemID = itemId;
      // Fills the catalogue fields for the ID. An ID with no case leaves every field at its
      // default: null names, isMelee, zero bonuses, cost and time.
      SetItemById(itemID);
      // Must run after the lookup because it reads typeOfItem. Examples: ID 1001 is a resource, so
      // isScrapable is false; ID 2000 is melee, so it is true; an unknown ID such as 7000 defaults
      // to isMelee and is therefore scrapable.
      if (typeOfItem == TypeOfItem.isResource || typeOfItem == TypeOfItem.isFood || typeOfItem == TypeOfItem.isMedicalConsumable || typeOfItem == TypeOfItem.isAmmo){
        isScrapable = false;
      }
      else {
        isScrapable = true;
      }
    }

    /// <summary>
    /// Rebuilds the entry from the source's ID instead of copying its fields, then copies the three
    /// mods. The quantity comes from the catalogue, not from the source: copying an ID 100 item
    /// that holds 37 gives 100. A null newItem throws NullReferenceException at the first call.
    /// </summary>
    public Item(Item newItem){
      itemID = newItem.GetItemID();
      // Same order rule as the other constructor: typeOfItem must be set before the scrapability
      // test that follows.
      SetItemById(itemID);
      if (typeOfItem == TypeOfItem.isResource || typeOfItem == TypeOfItem.isFood || typeOfItem == TypeOfItem.isMedicalConsumable || typeOfItem == TypeOfItem.isAmmo){
        isScrapable = false;
      }
      else {
        isScrapable = true;
      }
      // Copies element by element, so the new item keeps its own array rather than sharing the
      // source's. Later SetMod calls on either item do not affect the other.
      for (int a = 0; a < mods.Length; a++){
        mods[a] = newItem.GetMods()[a];
      }
    }

    /* #endregion */

//<<<<<<<<<<----------------------------------------------------------------- If item equals---------->>>>>>>>>>>>

    public bool IsFirearm(){
      // Classifies by ID range only, not by typeOfItem. The range 3000 to 3999 covers the base
      // guns and the upgraded 3100s and 3200s; for example 3102 returns true and 4000 returns
      // false.
      if (itemID >= 3000 && itemID < 4000){
        return true;
      }
      else {
        return false;
      }
    }

    public bool IsMelee(){
      // Same ID-range approach for melee: 2000 to 2999, which includes the 2100 and 2200 upgrade
      // tiers.
      if (itemID >= 2000 && itemID < 3000){
        return true;
      }
      else {
        return false;
      }
    }

    public bool IsLoudFirearm(){
      // Combines the firearm range with the mod check: a gun counts as loud unless mods[2] is 1.
      // Items outside the range are never loud, whatever their mods.
      if (itemID >= 3000 && itemID < 4000 && !GetIsSilenced()){
        return true;
      }
      else {
        return false;
      }
    }

    //<<<<<<<<<<----------------------------------------------------------------- GET bool Id equals ---------->>>>>>>>>>>>>>>>>>>>>

    public bool GetIsSilenced(){
      // Only the exact value 1 in the third mod slot counts; 0 or any other value means not
      // silenced. The check reads the mods of any item type, not only guns.
      if (GetMods()[2] == 1){
        return true;
      }
      else {
        return false;
      }
    }

    public bool isUseResource(){
      // Both conditions must hold: the category must be resource and the ID must be one of 1001 to
      // 1006. So 1000 and 1007 to 1010 return false even though they are resources.
      if (typeOfItem == TypeOfItem.isResource){
        if (itemID == 1001 || itemID == 1002 || itemID == 1003 || itemID == 1004 || itemID == 1005 || itemID == 1006){
          return true;
        }
      }
      // Reached for items that are not resources and for resource IDs outside the six listed.
      return false;
    }

    public bool IsFood(){
      // Checks the category, so 6000 and 6004 to 6009 count as food. IDs 6001 to 6003 and 6010 to
      // 6012 sit in the same ID block but are medical consumables, so they return false.
      if (typeOfItem == TypeOfItem.isFood){
        return true;
      }
      else {
        return false;
      }
    }

    public bool GetIsSupportWeapon(){
      // Fixed ID list covering the single-use ammo entries 101 to 104, each with uses 1 and an
      // attack range. The stacked ammo at 100 is not included.
      if (itemID == 101 || itemID == 102 || itemID == 104 || itemID == 103){
        return true;
      }
      else {
        return false;
      }
    }

    /* #region Actual Item DataBase */
    void SetItemById(int item_id){
      // Catalogue lookup that runs once on each freshly constructed object, so each case assigns
      // only the fields it needs and relies on the rest being 0 or null. There is no default
      // branch, so an unmatched ID changes nothing. Categories share ID blocks (helmets with
      // accessories, food with medical items), so each case sets typeOfItem explicitly rather than
      // implying it from the ID.
      switch(item_id){
        #region Ammo
        // Pistol ammo is a stack: uses starts at 100, and its recipe spends wood and tools but
        // sets no attack range.
        case 100:
          //Ammo pistol
          itemName_en = "枪械弹药";
          itemName_es = "Munición de Arma de Fuego";
          itemName_pt = "Munição de Arma de Fogo";

          typeOfItem = TypeOfItem.isAmmo;
          uses = 100;

          cost[1] = 10; //Wood
          cost[2] = 2; //Tools

          timeToMake = 30;

          break;

        // Ammo IDs 101 to 104 start at a single use and carry their own attack range, unlike ID
        // 100.
        case 101:
          //Ammo granada
          itemName_en = "Grenade";
          itemName_es = "Granada";
          itemName_pt = "Granada";

          typeOfItem = TypeOfItem.isAmmo;
          uses = 1;

          cost[1] = 5; //Wood
          cost[2] = 1; //Tools

          timeToMake = 30;

          // Single-use range of 190 to 250, read through the same attack getters as the weapons.
          MinAttackBonus = 190;
          MaxAttackBonus = 250;

          break;

        case 102:
          //Ammo Molotov
          itemName_en = "燃烧弹";
          itemName_es = "燃烧弹";
          itemName_pt = "Coquetel Molotov";

          typeOfItem = TypeOfItem.isAmmo;
          uses = 1;

          cost[1] = 2; //Wood
          cost[2] = 1; //Tools

          timeToMake = 14;

          MinAttackBonus = 100;
          MaxAttackBonus = 160;

          break;

        case 103:
          //Ammo Launcher
          itemName_en = "Rocket";
          itemName_es = "Rocket";
          itemName_pt = "Rocket";

          typeOfItem = TypeOfItem.isAmmo;
          uses = 1;

          cost[1] = 6; //Wood
          cost[2] = 2; //Tools

          timeToMake = 35;

          MinAttackBonus = 220;
          MaxAttackBonus = 300;

          break;

        // The only ammo entry with a circuit cost, in slot 4.
        case 104:
          //Ammo landmine
          itemName_en = "感应地雷";
          itemName_es = "感应地雷";
          itemName_pt = "感应地雷";

          typeOfItem = TypeOfItem.isAmmo;
          uses = 1;

          cost[1] = 3; //Wood
          cost[2] = 1; //Tools
          cost[4] = 1; //Circuits

          timeToMake = 34;

          MinAttackBonus = 220;
          MaxAttackBonus = 300;

          break;

        #endregion

        #region Resources
        // Resource entries set only names and category: no cost, attack, stats or time, and uses
        // stays 0. IDs 1000 and 1007 to 1010 fall outside isUseResource's list.
        case 1000:
          //Tiendas de supervivencia
          itemName_en = "求生帐篷";
          itemName_es = "Tiendas de Supervivencia";
          itemName_pt = "Tendas de Sobrevivência";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1001:
          //Wood
          itemName_en = "Wood";
          itemName_es = "Madera";
          itemName_pt = "Madeira";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1002:
          //Building materials
          itemName_en = "建造材料";
          itemName_es = "Herramientas de Construcción";
          itemName_pt = "Ferramentas de Construção";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1003:
         //Circuits
          itemName_en = "Circuits";
          itemName_es = "Circuitos";
          itemName_pt = "Circuitos";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1004:
         //Mechanical Parts
          itemName_en = "机械零件";
          itemName_es = "Piezas mecánicas";
          itemName_pt = "Peças Mecânicas";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1005:
         //Tools
        itemName_en = "Tools";
          itemName_es = "Herramientas";
          itemName_pt = "Ferramentas";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1006:
         //Advanced Tools
        itemName_en = "高级工具";
          itemName_es = "Herramientas Avanzadas";
          itemName_pt = "Ferramentas Avançadas";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1007:
         //Radio Transmiter
          itemName_en = "高级无线电传输器";
          itemName_es = "Transmisor de Radio Avanzado";
          itemName_pt = "Transmissor de Rádio Avançado";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1008:
         //Codes of Radio
          itemName_en = "Military Radio Codes";
          itemName_es = "Códigos de Radio Militar";
          itemName_pt = "Códigos de Rádio Militar";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1009:
         //Satelital Antenna
          itemName_en = "高级卫星天线";
          itemName_es = "Antena Parabólica Avanzada";
          itemName_pt = "Antena Parabólica Avançada";

          typeOfItem = TypeOfItem.isResource;
          break;

        case 1010:
         //Z research information
          itemName_en = "Z研究情报";
          itemName_es = "Información de Investigación Z";
          itemName_pt = "Informações de Pesquisa Z";

          typeOfItem = TypeOfItem.isResource;
          break;

        #endregion

      #region Junk (en desarrollo)
        // Junk entries also carry only names and category. Unlike resources they are scrapable,
        // because isJunk is not in the constructors' exclusion list.
        case 1100:
         //WatchClock
          itemName_en = "闹钟";
          itemName_es = "Despertador";
          itemName_pt = "Despertador";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1101:
         //Laptop
          itemName_en = "Laptop";
          itemName_es = "Ordenador Portátil";
          itemName_pt = "Computador Portátil";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1102:
         //Pot
          itemName_en = "烹饪锅";
          itemName_es = "Olla";
          itemName_pt = "Panela";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1103:
         //Saw
          itemName_en = "Saw";
          itemName_es = "Sierra";
          itemName_pt = "Serra";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1104:
         //Smartphone
          itemName_en = "Smartphone";
          itemName_es = "Smartphone";
          itemName_pt = "Smartphone";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1105:
         //Teddy Bear
          itemName_en = "泰迪熊";
          itemName_es = "Oso de Peluche";
          itemName_pt = "Ursinho";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1106:
         //Toaster
          itemName_en = "Toaster";
          itemName_es = "Tostadora";
          itemName_pt = "Torradeira";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1107:
         //Oven
          itemName_en = "Oven";
          itemName_es = "Horno";
          itemName_pt = "Forno";

          typeOfItem = TypeOfItem.isJunk;
          break;

        case 1108:
         //Vacuum
          itemName_en = "吸尘器";
          itemName_es = "Aspiradora";
          itemName_pt = "Aspirador ";

          typeOfItem = TypeOfItem.isJunk;
          break;

        #endregion

      #region melee
        // Base melee weapons have a recipe and an attack range, but the recipes differ in which of
        // metal, wood and tools they use. The knife costs 2 metal, 5 wood and 2 tools.
        case 2000:
          //Knife
          itemName_en = "Knife";
          itemName_es = "Cuchillo";
          itemName_pt = "Faca";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 2;
          MaxAttackBonus = 8;

          cost[0] = 2; // Metal
          cost[1] = 5; // Wood
          cost[2] = 2; // Tools

          timeToMake = 20;

          break;

        case 2001:
         //Bat
          itemName_en = "棒球棍";
          itemName_es = "Bate de Béisbol";
          itemName_pt = "Bastão de Baseball";

          // The bat's recipe uses metal and tools but no wood.
          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 5;
          MaxAttackBonus = 10;

          cost[0] = 14; // Metal
          cost[2] = 8; // Tools

          timeToMake = 25;

          break;

        case 2002:
         //Crowbar
          itemName_en = "Crowbar";
          itemName_es = "Palanca de Hierro";
          itemName_pt = "Pé de Cabra";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 9;
          MaxAttackBonus = 13;

          cost[1] = 18; // Wood
          cost[2] = 5; // Tools

          timeToMake = 30;

          break;

        case 2003:
         //Ax
          itemName_en = "Axe";
          itemName_es = "Hacha";
          itemName_pt = "Machado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 10;
          MaxAttackBonus = 15;

          cost[0] = 10; // Metal
          cost[1] = 20; // Wood
          cost[2] = 10; // Tools

          timeToMake = 35;

          break;

        case 2004:
         //Spiked Cytherican Ram
          itemName_en = "钉刺棒";
          itemName_es = "Bastón Espinoso";
          itemName_pt = "Bastão Espinhado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 10;
          MaxAttackBonus = 17;

          cost[0] = 14; // Metal
          cost[1] = 10; // Wood
          cost[2] = 8; // Tools

          timeToMake = 40;

          break;

        case 2005:
         //Katana
          itemName_en = "Katana";
          itemName_es = "Katana";
          itemName_pt = "Katana";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 15;
          MaxAttackBonus = 22;

          // Like the crowbar at 2002, the katana's recipe uses only wood and tools. Its build time
          // of 60 ties the guitar at 2006 as the longest among melee weapons.
          cost[1] = 25; // Wood
          cost[2] = 10; // Tools

          timeToMake = 60;

          break;

        case 2006:
         //Rock "Mercenary" Guitar
          itemName_en = "摇滚吉他";
          itemName_es = "Guitarra de Rock";
          itemName_pt = "Guitarra de Rock";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 10;
          MaxAttackBonus = 18;

          cost[0] = 20; // Metal
          cost[1] = 5; // Wood
          cost[2] = 4; // Tools

          timeToMake = 60;

          break;

        #endregion

        #region guns
        // Every base firearm, 3000 to 3007, spends wood, tools and gun ammo (slot 3) and none
        // spends metal. IsFirearm and IsLoudFirearm recognise these by the 3000 range, not by this
        // category.
        case 3000:
          //Handgun
          itemName_en = "Handgun";
          itemName_es = "Pistola";
          itemName_pt = "Pistola";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 8;
          MaxAttackBonus = 13;

          cost[1] = 6; // Wood
          cost[2] = 4; // Tools
          cost[3] = 4; // Gun ammo

          timeToMake = 25;
          break;

        case 3001:
         //Machine Pistol
          itemName_en = "冲锋枪";
          itemName_es = "Ametralladora";
          itemName_pt = "Metralhadora";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 10;
          MaxAttackBonus = 20;

          cost[1] = 12; // Wood
          cost[2] = 5; // Tools
          cost[3] = 6; // Gun ammo

          timeToMake = 40;

          break;

        case 3002:
         //Shotgun
          itemName_en = "Shotgun";
          itemName_es = "Escopeta";
          itemName_pt = "Espingarda";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 15;
          MaxAttackBonus = 25;

          cost[1] = 20; // Wood
          cost[2] = 6; // Tools
          cost[3] = 10; // Gun ammo

          timeToMake = 46;

          break;

        case 3003:
         //Auto gun
          itemName_en = "突击步枪";
          itemName_es = "Rifle de Asalto";
          itemName_pt = "Espingarda de Assalto";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 16;
          MaxAttackBonus = 30;

          cost[1] = 30; // Wood
          cost[2] = 10; // Tools
          cost[3] = 16; // Gun ammo

          timeToMake = 66;

          break;

        case 3004:
         //AK47 Assault
          itemName_en = "AK47突击步枪";
          itemName_es = "Rifle de Asalto Ak47";
          itemName_pt = "Espingarda de Assalto Ak47";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 16;
          MaxAttackBonus = 40;

          cost[1] = 40; // Wood
          cost[2] = 8; // Tools
          cost[3] = 15; // Gun ammo

          timeToMake = 56;

          break;

        case 3005:
         //Semi automatic Sniper
          itemName_en = "狙击步枪";
          itemName_es = "Rifle de francotirador";
          itemName_pt = "Espingarda de Atirador";

          typeOfItem = TypeOfItem.isFireArm;
          // Min and max are equal here, so this gun's attack range collapses to the single value
          // 36.
          MinAttackBonus = 36;
          MaxAttackBonus = 36;

          cost[1] = 50; // Wood
          cost[2] = 10; // Tools
          cost[3] = 20; // Gun ammo

          timeToMake = 72;

          break;

        case 3006:
         //Minigun automatic (two hand)
          itemName_en = "MiniGun";
          itemName_es = "MiniGun";
          itemName_pt = "MiniGun";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 20;
          MaxAttackBonus = 60;

          cost[1] = 60; // Wood
          cost[2] = 16; // Tools
          cost[3] = 30; // Gun ammo

          timeToMake = 96;
          break;

        case 3007:
         //Launcher
          itemName_en = "火箭筒";
          itemName_es = "火箭筒";
          itemName_pt = "火箭筒";

          typeOfItem = TypeOfItem.isFireArm;
          // The highest firearm minimum in the catalogue, 150. Its maximum of 300 matches the
          // ceiling of the ammo at 103 and 104.
          MinAttackBonus = 150;
          MaxAttackBonus = 300;

          cost[1] = 100; // Wood
          cost[2] = 20; // Tools
          cost[3] = 40; // Gun ammo

          timeToMake = 96;
          break;

        #endregion

        #region Armor
        // Armor cases set all five stat bonuses explicitly, zeros included, plus a recipe. On a
        // fresh object the zero assignments only repeat the defaults.
        case 4000:
         //JacketLocal Leather
          itemName_en = "皮夹克";
          itemName_es = "Chaqueta de Cuero";
          itemName_pt = "Jaqueta de Couro";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;

          cost[0] = 2; //Metal
          cost[1] = 10; // Wood
          cost[2] = 4; // Tools

          timeToMake = 32;
          break;

        case 4001:
        //Mecanico 02
          itemName_en = "汽修服";
          itemName_es = "Mono de Mecánico";
          itemName_pt = "Macacão de Mecânico";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 1;

          cost[0] = 0; //Metal
          cost[1] = 4; // Wood
          cost[2] = 2; // Tools

          timeToMake = 36;
          break;

        case 4002:
         //DeportLocal 05
          itemName_en = "运动装";
          itemName_es = "Atuendo deportivo";
          itemName_pt = "Equipamento Esportivo";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 2;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 0;

          cost[0] = 0; //Metal
          cost[1] = 5; // Wood
          cost[2] = 2; // Tools

          timeToMake = 38;
          break;

        case 4003:
         //PoliciaOriginal 02
          itemName_en = "警用背心";
          itemName_es = "Chaleco de Policía";
          itemName_pt = "Colete de Polícia";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 0;

          cost[0] = 0; //Metal
          cost[1] = 8; // Wood
          cost[2] = 3; // Tools
          // The police vest also spends one gun ammo in slot 3.
          cost[3] = 1; // Gun ammo

          timeToMake = 48;
          break;

        case 4004:
        //Bombero 01
          itemName_en = "消防服";
          itemName_es = "Vestimenta de Bombero";
          itemName_pt = "Vestimenta de Bombeiro";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;

          cost[0] = 0; //Metal
          cost[1] = 10; // Wood
          cost[2] = 1; // Tools

          timeToMake = 50;

          break;

        case 4005:
         //PlasticLocal Plastic (Chubasquero)
          itemName_en = "全皮外套";
          itemName_es = "Abrigo de Cuero Completo";
          itemName_pt = "Casaco de Couro Completo";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;

          cost[0] = 4; //Metal
          cost[1] = 8; // Wood
          cost[2] = 2; // Tools

          timeToMake = 52;
          break;

        case 4006:
         //RpgLocal Plastic (Colmena)
          itemName_en = "武术服";
          itemName_es = "Uniforme de Artes Marciales";
          itemName_pt = "Uniforme de Artes Marciais";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 1;
          focusBonus = 2;
          enduranceBonus = 0;
          intelligenceBonus = 0;

          cost[0] = 0; //Metal
          cost[1] = 8; // Wood
          cost[2] = 4; // Tools

          timeToMake = 44;
          break;

        case 4007:
       //Cientifico 01
          itemName_en = "白大褂";
          itemName_es = "Bata de Laboratorio";
          itemName_pt = "Bata de Laboratório";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 2;

          cost[0] = 0; //Metal
          cost[1] = 5; // Wood
          cost[2] = 5; // Tools
          // A Virus Z cost in slot 5; 4007 and 4009 are the armor entries that use it.
          cost[5] = 1; // Virus Z

          timeToMake = 38;
          break;

        case 4008:
        //MilitarLocal Fortified Plastic
          itemName_en = "防弹背心";
          itemName_es = "Chaleco Antibalas";
          itemName_pt = "Colete a Prova de Balas";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 1;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;

          cost[0] = 0; //Metal
          cost[1] = 4; // Wood
          cost[2] = 6; // Tools

          timeToMake = 40;

          break;

        case 4009:
       //Cosplay
          itemName_en = "连身COS服";
          itemName_es = "Mono Cosplay";
          itemName_pt = "Vestimenta de Cosplay";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 1;

          cost[0] = 1; //Metal
          cost[1] = 4; // Wood
          cost[2] = 3; // Tools
          cost[3] = 1; // Gun Ammo
          cost[5] = 1; // Virus Z

          timeToMake = 52;

          break;

        case 4010:
       //Dark Souls
          itemName_en = "中世纪盔甲";
          itemName_es = "Armadura Medieval";
          itemName_pt = "Armadura Medieval";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 2;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 3;
          intelligenceBonus = 0;

          cost[0] = 2; //Metal
          cost[1] = 18; // Wood
          cost[2] = 6; // Tools

          timeToMake = 52;
          break;

        #endregion

        #region Accesory
        // Accessory and helmet entries set stats only, with no cost, build time or attack. Helmets
        // and accessories share this ID block and are told apart only by typeOfItem.
        case 5000:
         //Prismaticos
          itemName_en = "Binoculars";
          itemName_es = "Prismáticos";
          itemName_pt = "Binóculos";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 2;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5001:
         //Botas
          itemName_en = "Boots";
          itemName_es = "Botas";
          itemName_pt = "Botas";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

        case 5002:
         //GogglesLocal
          itemName_en = "Goggles";
          itemName_es = "Gafas de protección";
          itemName_pt = "Óculos";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5003:
         //MilitarOriginal
          itemName_en = "军用头盔";
          itemName_es = "Casco Militar";
          itemName_pt = "Capacete Militar";

          // IDs cannot separate the two groups: 5002 is an accessory while 5003 is a helmet.
          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;
          break;

        case 5004:
         //HelmetBikerOriginal
          itemName_en = "摩托头盔";
          itemName_es = "Casco de Moto";
          itemName_pt = "Capacete de Moto";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 1;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

        case 5005:
         //LocalAcetatoTipoGogles
          itemName_en = "书呆子眼镜";
          itemName_es = "Anteojos de Nerd";
          itemName_pt = "Óculos de Nerd";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 1;
          break;

        case 5006:
         //MigLink
          itemName_en = "安全帽";
          itemName_es = "Casco de Seguridad";
          itemName_pt = "Capacete de Segurança";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

        case 5007:
         //Local Gorro de invierno
          itemName_en = "Ushanka";
          itemName_es = "Sombrero Soviético";
          itemName_pt = "Chapéu Soviético";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 1;
          break;

        case 5008:
         //concepto conejoeststarWars04
          itemName_en = "运动头盔";
          itemName_es = "Casco Deportivo";
          itemName_pt = "Capacete Desportivo";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 2;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5009:
         //LocalShades
          itemName_en = "太阳眼镜";
          itemName_es = "Gafas de Sol";
          itemName_pt = "Oculos de Sol";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 1;
          break;

        case 5010:
         //tijerasBats06Original
          itemName_en = "瑞士军刀";
          itemName_es = "Cuchillo del Ejército Suizo";
          itemName_pt = "Canivete Suíço";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 1;
          speedBonus = 1;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

        case 5011:
         //TrainersLocal
          itemName_en = "Trainers";
          itemName_es = "Zapatos Deportivos";
          itemName_pt = "Tênis de Treino";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 2;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5012:
         //weldingMascaraLocal
          itemName_en = "焊工头盔";
          itemName_es = "Casco Soldador";
          itemName_pt = "Capacete Soldador";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 1;
          break;

        case 5013:
         //prostheticArmOriginal
          itemName_en = "假手";
          itemName_es = "Brazo Protésico";
          itemName_pt = "Braço Protético";

          // 5013 and 5014 give no stat bonus at all; every bonus is 0.
          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5014:
         //prostheticLegOriginal
          itemName_en = "假腿";
          itemName_es = "Pierna Protésica";
          itemName_pt = "Perna Protética";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5015:
         //ChristmasHat
          itemName_en = "圣诞帽";
          itemName_es = "Sombrero de Santa";
          itemName_pt = "Gorro do Papai Noel";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 1;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 1;
          break;

        case 5016:
         //BoxingHandsFree guante
          itemName_en = "拳击手套";
          itemName_es = "Guante de Boxer";
          itemName_pt = "Luva de Boxer";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 1;
          speedBonus = 1;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 5017:
         //Rubber gloves
          itemName_en = "橡胶手套";
          itemName_es = "Guante de Goma";
          itemName_pt = "Luva de borracha";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

       case 5018:
         //uranioParaguante
          itemName_en = "防护手套";
          itemName_es = "Guantelete Blindado";
          itemName_pt = "Manopla Blindada";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;
          break;

       case 5019:
         //FalconKeyHand
          itemName_en = "Hat";
          itemName_es = "Sombrero";
          itemName_pt = "Chapéu";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

       case 5020:
        //sombrero de detective
          itemName_en = "侦探帽子";
          itemName_es = "Sombrero de Detective";
          itemName_pt = "Chapéu de Detetive";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

       case 5021:
        //originalLocalTipoBomberoSombreroView
          itemName_en = "厨师帽";
          itemName_es = "Sombrero de Cocinero";
          itemName_pt = "Chapéu de Chef";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 0;
          intelligenceBonus = 1;
          break;

       case 5022:
        //OriginalLocalEscantille
          itemName_en = "宇航头盔";
          itemName_es = "Casco de Astronauta";
          itemName_pt = "Capacete de Astronauta";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 2;
          break;

       case 5023:
        // cascos de samurai
          itemName_en = "武士头盔";
          itemName_es = "Casco Samurai";
          itemName_pt = "Capacete Samurai";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 1;
          speedBonus = 2;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

       case 5024:
        //Cowboy hat
          itemName_en = "牛仔帽";
          itemName_es = "Sombrero de Vaquero";
          itemName_pt = "Chapéu de Caubói";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 1;
          speedBonus = 1;
          focusBonus = 0;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

       case 5025:
        //sombrero mago
          itemName_en = "魔术师帽子";
          itemName_es = "Sombrero de Mago";
          itemName_pt = "Chapéu de Mágico";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 1;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 0;
          break;

       case 5026:
        //graduado
          itemName_en = "毕业礼帽";
          itemName_es = "Sombrero de Graduacion";
          itemName_pt = "Chapéu da Graduação";

          typeOfItem = TypeOfItem.isHelmet;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 1;
          enduranceBonus = 1;
          intelligenceBonus = 2;
          break;

       case 5027:
        //Botas armadura
          itemName_en = "Armored Boots";
          itemName_es = "Botas Blindadas";
          itemName_pt = "Botas Medievais";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;
          break;

       case 5028:
        //Botas seguridad
          itemName_en = "安全靴子";
          itemName_es = "Botas de Seguridad";
          itemName_pt = "Botas de Segurança";

          typeOfItem = TypeOfItem.isAccessory;
          strenghBonus = 1;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 3;
          intelligenceBonus = 0;
          break;

        #endregion

        #region Medical
        // Every food entry restores 1 HP and has no recipe. IDs 6000, 6004 and 6005 share the same
        // names but remain separate IDs.
        case 6000:
         //CanFood
          itemName_en = "罐头食物";
          itemName_es = "Comida Enlatada";
          itemName_pt = "Comida Enlatada";

          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6001:
         //MedBox
          itemName_en = "急救箱";
          itemName_es = "Botiquín Primeros Auxilios";
          itemName_pt = "Kit Médico";

          // Four of the six medical consumables spend Virus Z in slot 5. The medkit's hpRestore of
          // 12 is the largest in the catalogue.
          typeOfItem = TypeOfItem.isMedicalConsumable;
          hpRestore = 12;
          cost[1] = 2; // Wood
          cost[5] = 4; // Virus Z

          timeToMake = 30;
          break;

        case 6002:
         //Adrenaline
          itemName_en = "Adrenaline";
          itemName_es = "Adrenalina";
          itemName_pt = "Adrenalina";

          // Adrenaline is a consumable that also sets stat bonuses, the only entry outside armor,
          // accessories and helmets to do so.
          typeOfItem = TypeOfItem.isMedicalConsumable;
          speedBonus = 3;
          strenghBonus = 3;
          focusBonus = 3;
          hpRestore = 1;

          cost[1] = 1; // Wood
          cost[5] = 1; // Virus Z

          timeToMake = 15;
          break;

        case 6003:
         //Analgesic
          itemName_en = "Painkiller";
          itemName_es = "Analgésico";
          itemName_pt = "Analgésico";

          typeOfItem = TypeOfItem.isMedicalConsumable;
          hpRestore = 4;

          cost[1] = 2; // Wood
          cost[5] = 3; // Virus Z

          timeToMake = 15;
          break;

        case 6004:
         //CanFood 1
          itemName_en = "罐头食物";
          itemName_es = "Comida Enlatada";
          itemName_pt = "Comida Enlatada";
          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6005:
         //CanFood 1
          itemName_en = "罐头食物";
          itemName_es = "Comida Enlatada";
          itemName_pt = "Comida Enlatada";
          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6006:
         //BrocoliFood
          itemName_en = "Broccoli";
          itemName_es = "Brócoli";
          itemName_pt = "Brócolis";

          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6007:
         //ZanahoriaFood
          itemName_en = "Carrot";
          itemName_es = "Zanahoria";
          itemName_pt = "Cenoura";

          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6008:
         //PapasMorenitasFood
          itemName_en = "Potato";
          itemName_es = "Potato";
          itemName_pt = "Batata";

          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6009:
         //TomateFood
          itemName_en = "Tomato";
          itemName_es = "Tomate";
          itemName_pt = "Tomate";

          typeOfItem = TypeOfItem.isFood;
          hpRestore = 1;
          break;

        case 6010:
         //HandMedBox
          itemName_en = "医疗包";
          itemName_es = "Bolsa de Doctor";
          itemName_pt = "Bolsa de Médico";

          typeOfItem = TypeOfItem.isMedicalConsumable;
          // No recipe, so cost and timeToMake stay 0. The other medical items with a nonzero
          // hpRestore (6001 to 6003) all have recipes.
          hpRestore = 4;
          break;

        case 6011:
         //Anti-virus
          itemName_en = "Z病毒疫苗";
          itemName_es = "Z virus inmunidad";
          itemName_pt = "Imunidade ao vírus Z";

          typeOfItem = TypeOfItem.isMedicalConsumable;
          hpRestore = 0;

          cost[1] = 6; // Wood
          cost[4] = 2; // Circuits
          cost[5] = 10; // Virus Z

          // The longest build time in the catalogue (108), paired with the highest Virus Z cost,
          // 10.
          timeToMake = 108;
          break;

        case 6012:
         //Virus
          itemName_en = "Z病毒";
          itemName_es = "Z病毒";
          itemName_pt = "Vírus Z";

          typeOfItem = TypeOfItem.isMedicalConsumable;
          // Restores nothing and costs one wood, with a build time of 3, the shortest in the
          // catalogue.
          hpRestore = 0;

          cost[1] = 1; // Wood

          timeToMake = 3;
          break;

        #endregion

        #region meleeLvl2
       // Upgrade tiers (21xx, 22xx, 31xx, 32xx, 41xx, 42xx) set names, category and bonuses only,
       // so GetCost returns six zeros and GetTimeToMake returns 0 for them. Their numbers are not
       // always above the base entry's: 2100 has 3 to 8, against 2 to 8 for the base knife at
       // 2000.
       case 2100:
         //Knife Level 2.
         itemName_en = "强化刀";
          itemName_es = "Cuchillo Mejorado";
          itemName_pt = "Faca Melhorada";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 3;
          MaxAttackBonus = 8;
          break;

        case 2101:
         //Bat Level 2.
          itemName_en = "强化棒球棍";
          itemName_es = "Bate de Béisbol Mejorado";
          itemName_pt = "Bastão de Baseball Melhorado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 6;
          MaxAttackBonus = 10;
          break;

        case 2102:
         //Crowbar Level 2.
         itemName_en = "强化撬棍";
          itemName_es = "Palanca de Hierro Mejorada";
          itemName_pt = "Pé de Cabra Melhorado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 7;
          MaxAttackBonus = 14;
          break;

        case 2103:
         //Ax Level 2.
          itemName_en = "强化斧头";
          itemName_es = "Hacha Mejorada";
          itemName_pt = "Machado Melhorado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 12;
          MaxAttackBonus = 20;
          break;

        case 2104:
         //Spiked Cytherican Ram Level 2.
          itemName_en = "强化钉刺棒";
          itemName_es = "Bastón Espinoso Mejorado";
          itemName_pt = "Bastão Espinhado Melhorado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 10;
          MaxAttackBonus = 24;
          break;

        case 2105:
         //Katana Level 2.
         itemName_en = "强化武士刀";
          itemName_es = "Katana Mejorada";
          itemName_pt = "Katana Melhorada";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 15;
          MaxAttackBonus = 20;
          break;

        #endregion

        #region gunLvl2
       // Level 2 guns stay in the 3000 range, so IsFirearm and IsLoudFirearm treat them like base
       // guns. 3100 has a range of 7 to 8.
       case 3100:
         //Handgun Level 2.
         itemName_en = "强化手枪";
          itemName_es = "Pistola Mejorada";
          itemName_pt = "Pistola Melhorada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 7;
          MaxAttackBonus = 8;
          break;

        case 3101:
         //Machine Pistol Level 2.
          itemName_en = "强化冲锋枪";
          itemName_es = "Ametralladora Mejorada";
          itemName_pt = "Metralhadora Melhorada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 7;
          MaxAttackBonus = 15;
          break;

        case 3102:
         //Shotgun Level 2.
         itemName_en = "强化霰弹枪";
          itemName_es = "Escopeta Mejorada";
          itemName_pt = "Espingarda Melhorada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 10;
          MaxAttackBonus = 18;
          break;

        case 3103:
         //Auto gun Level 2.
          itemName_en = "强化突击步枪";
          itemName_es = "Rifle de Asalto Mejorado";
          itemName_pt = "Espingarda de Assalto Melhorada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 15;
          MaxAttackBonus = 23;
          break;
       #endregion

        #region meleeLvl3
        // Level 3 melee sits at 2200 to 2205, inside IsMelee's range. Several entries have exactly
        // their level 2 ranges; for example 2200 and 2100 are both 3 to 8.
        case 2200:
         //Knife Level 3.
         itemName_en = "高级刀";
          itemName_es = "Cuchillo Avanzado";
          itemName_pt = "Faca Avançada";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 3;
          MaxAttackBonus = 8;
          break;

        case 2201:
         //Bat Level 3.
          itemName_en = "高级棒球棍";
          itemName_es = "Bate de Béisbol Avanzado";
          itemName_pt = "Bastão de Baseball Avançado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 6;
          MaxAttackBonus = 10;
          break;

        case 2202:
         //Crowbar Level 3.
         itemName_en = "高级撬棍";
          itemName_es = "Palanca de Hierro Avanzado";
          itemName_pt = "Pé de Cabra Avançado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 7;
          MaxAttackBonus = 14;
          break;

        case 2203:
         //Ax Level 3.
          itemName_en = "高级斧头";
          itemName_es = "Hacha Avanzado";
          itemName_pt = "Machado Avançado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 12;
          MaxAttackBonus = 20;
          break;

        case 2204:
         //Spiked Cytherican Ram Level 3.
          itemName_en = "高级钉刺棍";
          itemName_es = "Bastón Espinoso Avanzado";
          itemName_pt = "Bastão Espinhado Avançado";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 10;
          MaxAttackBonus = 24;
          break;

        case 2205:
         //Katana Level 3.
         itemName_en = "高级武士刀";
          itemName_es = "Katana Avanzada";
          itemName_pt = "Katana Avançada";

          typeOfItem = TypeOfItem.isMelee;
          MinAttackBonus = 16;
          MaxAttackBonus = 20;
          break;

        #endregion

        #region gunLvl3
        // Level 3 guns are also caught by IsFirearm's range. 3203 spans 20 to 24, narrower than
        // the 16 to 30 of base 3003.
        case 3200:
         //Handgun Level 3.
         itemName_en = "高级手枪";
          itemName_es = "Pistola Avanzada";
          itemName_pt = "Pistola Avançada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 9;
          MaxAttackBonus = 11;
          break;

        case 3201:
         //Machine Pistol Level 3.
          itemName_en = "高级冲锋枪";
          itemName_es = "Ametralladora Avanzada";
          itemName_pt = "Metralhadora Avançada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 10;
          MaxAttackBonus = 16;
          break;

        case 3202:
         //Shotgun Level 3.
         itemName_en = "高级霰弹枪";
          itemName_es = "Escopeta Avanzada";
          itemName_pt = "Espingarda Avançada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 14;
          MaxAttackBonus = 24;
          break;

        case 3203:
         //Auto gun Level 3.
          itemName_en = "高级突击步枪";
          itemName_es = "Rifle de Asalto Avanzado";
          itemName_pt = "Espingarda de Assalto Avançada";

          typeOfItem = TypeOfItem.isFireArm;
          MinAttackBonus = 20;
          MaxAttackBonus = 24;
          break;

        #endregion

        #region ArmorLvl2
        // Level 2 armor pairs with the 40xx entry that has the same last digits and mostly has
        // higher bonuses; 4100 has endurance 2 against 4000's 1. 4108 instead drops the base
        // vest's speed bonus and has endurance 5.
        case 4100:
         //JacketLocal Leather Enhanced
         itemName_en = "强化皮夹克";
          itemName_es = "Chaqueta de Cuero Mejorada";
          itemName_pt = "Jaqueta de Couro Melhorada";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 2;
          intelligenceBonus = 0;
          break;

        case 4101:
          //Mecanico 02
         itemName_en = "强化汽修服";
          itemName_es = "Mono de Mecánico Mejorado";
          itemName_pt = "Macacão de Mecânico Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 2;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 2;
          break;

        case 4102:
          //DeportLocal 05
         itemName_en = "强化运动装";
          itemName_es = "Atuendo deportivo Mejorado";
          itemName_pt = "Equipamento Esportivo Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 3;
          focusBonus = 2;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 4103:
         //PoliciaOriginal 02
         itemName_en = "强化警用背心";
          itemName_es = "Chaleco de Policía Mejorado";
          itemName_pt = "Colete de Polícia Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 3;
          speedBonus = 0;
          focusBonus = 2;
          enduranceBonus = 2;
          intelligenceBonus = 0;
          break;

        case 4104:
         //Bombero 01
         itemName_en = "强化消防服";
          itemName_es = "Vestimenta de Bombero Mejorado";
          itemName_pt = "Vestimenta de Bombeiro Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 4;
          intelligenceBonus = 0;
          break;

        case 4105:
         //PlasticLocal Plastic (Chubasquero)
         itemName_en = "强化全皮外套";
          itemName_es = "Abrigo de Cuero Completo Mejorado";
          itemName_pt = "Casaco de Couro Completo Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 2;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 4;
          intelligenceBonus = 0;
          break;

        case 4106:
         //Hadoken Traje (Difuminación Ondulada)
          itemName_en = "强化武道服";
          itemName_es = "Kimono de Artes Marciales Mejorado";
          itemName_pt = "Kimono de Artes Marciais Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 4;
          focusBonus = 3;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 4107:
       //Cientifico 01
         itemName_en = "强化白大褂";
          itemName_es = "Bata de Laboratorio Mejorado";
          itemName_pt = "Bata de Laboratório Melhorada";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 4;
          break;

        case 4108:
         //MilitarLocal Fortified Plastic         Color de mancha nocturna en naranja
         itemName_en = "强化防弹背心";
          itemName_es = "Chaleco Antibalas Mejorado";
          itemName_pt = "Colete a Prova de Balas Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 5;
          intelligenceBonus = 0;
          break;

        case 4109:
       //Cosplay
         itemName_en = "强化连身COS服";
          itemName_es = "Mono Cosplay Mejorado";
          itemName_pt = "Vestimenta de Cosplay Melhorado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 2;
          speedBonus = 2;
          focusBonus = 2;
          enduranceBonus = 2;
          intelligenceBonus = 2;
          break;

        #endregion

        #region ArmorLvl3
        // Level 3 armor pairs with the 41xx entries in the same way. Like the other upgrades it
        // has no recipe.
        case 4200:
        //JacketLocal Leather Advanced
          itemName_en = "强化皮夹克";
          itemName_es = "Chaqueta de Cuero Avanzada";
          itemName_pt = "Jaqueta de Couro Avançada";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 4;
          intelligenceBonus = 0;
          break;

        case 4201:
          //Mecanico 02
         itemName_en = "高级汽修服";
          itemName_es = "Mono de Mecánico Avanzado";
          itemName_pt = "Macacão de Mecânico Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 4;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 3;
          break;

        case 4202:
          //DeportLocal 05
         itemName_en = "高级运动装";
          itemName_es = "Atuendo deportivo Avanzado";
          itemName_pt = "Equipamento Esportivo Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 4;
          focusBonus = 3;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 4203:
         //PoliciaOriginal 02         Cambio de color en movimiento
          itemName_en = "高级警用背心";
          itemName_es = "Chaleco de Policía Avanzado";
          itemName_pt = "Colete de Polícia Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 4;
          speedBonus = 0;
          focusBonus = 2;
          enduranceBonus = 3;
          intelligenceBonus = 0;
          break;

        case 4204:
         //Bombero 01
         itemName_en = "高级消防服";
          itemName_es = "Vestimenta de Bombero Avanzada";
          itemName_pt = "Vestimenta de Bombeiro Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 5;
          intelligenceBonus = 0;
          break;

        case 4205:
         //PlasticLocal Plastic (Chubasquero)
         itemName_en = "高级全皮外套";
          itemName_es = "Abrigo de Cuero Completo Avanzado";
          itemName_pt = "Casaco de Couro Completo Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 3;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 5;
          intelligenceBonus = 0;
          break;

        case 4206:
       //Hadoken Traje (Difuminación Ondulada)
         itemName_en = "高级武道服";
          itemName_es = "Kimono de Artes Marciales Avanzado";
          itemName_pt = "Kimono de Artes Marciais Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 6;
          focusBonus = 4;
          enduranceBonus = 0;
          intelligenceBonus = 0;
          break;

        case 4207:
       //Cientifico 01
         itemName_en = "高级白大褂";
          itemName_es = "Bata de Laboratorio Avanzada";
          itemName_pt = "Bata de Laboratório Avançada";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          enduranceBonus = 0;
          intelligenceBonus = 5;
          break;

        case 4208:
         //MilitarLocal Fortified Plastic         Color de mancha nocturna en naranja
          itemName_en = "高级防弹背心";
          itemName_es = "Chaleco Antibalas Avanzado";
          itemName_pt = "Colete a Prova de Balas Avançado";

          typeOfItem = TypeOfItem.isArmor;
          strenghBonus = 0;
          speedBonus = 0;
          focusBonus = 0;
          // An endurance of 6 is the highest single stat value in the catalogue, shared with
          // 4206's speed of 6.
          enduranceBonus = 6;
          intelligenceBonus = 0;
          break;

        case 4209:
       //Cosplay
         itemName_en = "高级连身COS服";
          itemName_es = "Mono Cosplay Avanzado";
          itemName_pt = "Vestimenta de Cosplay Avançado";

          typeOfItem = TypeOfItem.isArmor;
          // 3 in all five stats gives a total of 15, the highest stat total of any entry.
          strenghBonus = 3;
          speedBonus = 3;
          focusBonus = 3;
          enduranceBonus = 3;
          intelligenceBonus = 3;
          break;
        #endregion
      }
    }

    /* #endregion */

}
