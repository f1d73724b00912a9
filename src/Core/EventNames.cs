/*
 * Holds event names as string constants, one per event, so code can refer to an identifier the
 * compiler checks instead of repeating a literal. Each value is the constant's name with its first
 * letter lowercased; for example, PlayerXpGained is "playerXpGained". Because the members are
 * const, the C# compiler copies each value into every assembly that uses it. A changed value
 * therefore reaches those callers only after they are rebuilt. A changed value is also a different
 * string from the old one, so code still holding the old literal no longer names the same event.
 */
namespace Rennolor.Core;

// Names of the core events.

public static class EventNames
{
    /// <summary>
    /// Constants are kept in ordinal, case-sensitive order of their names. A name that is a prefix
    /// of another comes first, and uppercase letters sort before lowercase ones. Inserting new
    /// names by the same rule keeps the list easy to search.
    /// </summary>
    public const string ActionHintsChanged = "actionHintsChanged";
    public const string AreaEnter = "areaEnter";
    public const string AreaExit = "areaExit";
    public const string BookClosed = "bookClosed";
    public const string BookOpened = "bookOpened";
    public const string BookTextChanged = "bookTextChanged";
    public const string BookWritingEnded = "bookWritingEnded";
    public const string CameraPathFinished = "cameraPathFinished";
    public const string CameraShotEnded = "cameraShotEnded";
    /// <summary>
    /// CartEnter and CartEntering are two distinct values, and CartEnter sorts first because it is
    /// a prefix of CartEntering. Nothing in this class links the pair, so using one constant never
    /// stands for the other.
    /// </summary>
    public const string CartDestroy = "cartDestroy";
    public const string CartEnter = "cartEnter";
    public const string CartEntering = "cartEntering";
    public const string CartExit = "cartExit";
    public const string CartSpawn = "cartSpawn";
    public const string CharacterCreatorChanged = "characterCreatorChanged";
    public const string CharacterCreatorClosed = "characterCreatorClosed";
    public const string ChatKey = "chatKey";
    public const string ChatMessage = "chatMessage";
    public const string ConsoleCommand = "consoleCommand";
    /// <summary>
    /// The crafting names come in starting/started and completing/completed pairs, plus ended,
    /// refunding, recipe-learned and station-used. CraftingStarting is "craftingStarting" and
    /// CraftingStarted is "craftingStarted", so the two strings first differ after "craftingStart".
    /// </summary>
    public const string CraftingCompleted = "craftingCompleted";
    public const string CraftingCompleting = "craftingCompleting";
    public const string CraftingEnded = "craftingEnded";
    public const string CraftingRecipeLearned = "craftingRecipeLearned";
    public const string CraftingRefunding = "craftingRefunding";
    public const string CraftingStarted = "craftingStarted";
    public const string CraftingStarting = "craftingStarting";
    public const string CraftingStationUsed = "craftingStationUsed";
    public const string CursorVisibilityChanged = "cursorVisibilityChanged";
    public const string DeckCover = "deckCover";
    public const string DeckDrawRequest = "deckDrawRequest";
    public const string DeckPass = "deckPass";
    public const string DeckPlayRequest = "deckPlayRequest";
    public const string DeckSelect = "deckSelect";
    public const string DialogueChoice = "dialogueChoice";
    public const string DialogueClosed = "dialogueClosed";
    /// <summary>
    /// DiceMatchStart comes before DiceMatchStarting by the prefix rule. DiceTurnEnd comes before
    /// DiceTurnStart because E sorts before S.
    /// </summary>
    public const string DiceBadge = "diceBadge";
    public const string DiceMatchEnd = "diceMatchEnd";
    public const string DiceMatchStart = "diceMatchStart";
    public const string DiceMatchStarting = "diceMatchStarting";
    public const string DiceMove = "diceMove";
    public const string DiceRoll = "diceRoll";
    public const string DiceSettled = "diceSettled";
    public const string DiceTableUse = "diceTableUse";
    public const string DiceTurnEnd = "diceTurnEnd";
    public const string DiceTurnStart = "diceTurnStart";
    /// <summary>
    /// DogSpawn, DogDestroy, DogModeChanged and DogOwnerChanged share the Dog prefix. This class
    /// only supplies the names and does not set which code raises them.
    /// </summary>
    public const string DogDestroy = "dogDestroy";
    public const string DogModeChanged = "dogModeChanged";
    public const string DogOwnerChanged = "dogOwnerChanged";
    public const string DogSpawn = "dogSpawn";
    public const string DoorDiscovered = "doorDiscovered";
    public const string DoorInteract = "doorInteract";
    public const string EntityStateChange = "entityStateChange";
    public const string FollowStarted = "followStarted";
    public const string FollowStopped = "followStopped";
    public const string GameResolutionChanged = "gameResolutionChanged";
    /// <summary>
    /// GateBarChanged sorts before GateChanged because B comes before C, even though GateChanged is
    /// the shorter name. Order goes by characters, not by length.
    /// </summary>
    public const string GateBarChanged = "gateBarChanged";
    public const string GateChanged = "gateChanged";
    public const string GatheringHarvest = "gatheringHarvest";
    public const string GatheringHarvested = "gatheringHarvested";
    public const string GraveDug = "graveDug";
    public const string GroundItemDestroy = "groundItemDestroy";
    /// <summary>
    /// GroundItemPickup and WorldItemPickup are separate strings, "groundItemPickup" and
    /// "worldItemPickup", despite their similar endings.
    /// </summary>
    public const string GroundItemPickup = "groundItemPickup";
    public const string GroundItemResting = "groundItemResting";
    public const string GroundItemSpawn = "groundItemSpawn";
    /// <summary>
    /// The horse names include mounting and mount, and gear changing and gear changed. Each member
    /// of a pair has its own value, and HorseMount sorts ahead of HorseMounting by the prefix rule.
    /// </summary>
    public const string HorseDamage = "horseDamage";
    public const string HorseDeath = "horseDeath";
    public const string HorseDestroy = "horseDestroy";
    public const string HorseDismount = "horseDismount";
    public const string HorseGearChanged = "horseGearChanged";
    public const string HorseGearChanging = "horseGearChanging";
    public const string HorseIntentDone = "horseIntentDone";
    public const string HorseKnockedOut = "horseKnockedOut";
    public const string HorseMount = "horseMount";
    public const string HorseMounting = "horseMounting";
    public const string HorseOwnerChanged = "horseOwnerChanged";
    public const string HorseRevive = "horseRevive";
    public const string HorseSpawn = "horseSpawn";
    public const string HorseWake = "horseWake";
    public const string LoadingProgress = "loadingProgress";
    /// <summary>
    /// LocalPlayerKnockedOut and LocalPlayerRevived use the LocalPlayer prefix, so they sort here
    /// under L rather than among the Player names. PlayerRevived, further down, is a different
    /// value.
    /// </summary>
    public const string LocalPlayerKnockedOut = "localPlayerKnockedOut";
    public const string LocalPlayerRevived = "localPlayerRevived";
    public const string LocalVoiceTransmitting = "localVoiceTransmitting";
    public const string LocationDiscovered = "locationDiscovered";
    public const string MapClosed = "mapClosed";
    public const string MapOpened = "mapOpened";
    public const string MapWaypointCleared = "mapWaypointCleared";
    public const string MapWaypointSet = "mapWaypointSet";
    public const string MarkerEnter = "markerEnter";
    public const string MarkerExit = "markerExit";
    public const string MarkerPlace = "markerPlace";
    public const string MarkerRemove = "markerRemove";
    public const string MonologueSuppressed = "monologueSuppressed";
    public const string NativeMenuClosed = "nativeMenuClosed";
    public const string NativeMenuOpened = "nativeMenuOpened";
    public const string NativeScreenClosed = "nativeScreenClosed";
    public const string NativeScreenOpened = "nativeScreenOpened";
    public const string NoclipAllowedChanged = "noclipAllowedChanged";
    public const string NoclipChanged = "noclipChanged";
    /// <summary>
    /// NpcHit, PlayerHit and PropHit are three separate values, as are NpcHarvest and NpcHarvested.
    /// Each follows the same lowercasing rule; for example, NpcObjectUseStarted is
    /// "npcObjectUseStarted".
    /// </summary>
    public const string NpcAnimationEnd = "npcAnimationEnd";
    public const string NpcDamage = "npcDamage";
    public const string NpcDeath = "npcDeath";
    public const string NpcDestroy = "npcDestroy";
    public const string NpcHarvest = "npcHarvest";
    public const string NpcHarvested = "npcHarvested";
    public const string NpcHit = "npcHit";
    public const string NpcIntentDone = "npcIntentDone";
    public const string NpcInteract = "npcInteract";
    public const string NpcInventoryChanged = "npcInventoryChanged";
    public const string NpcLoot = "npcLoot";
    public const string NpcLooted = "npcLooted";
    public const string NpcObjectUseEnded = "npcObjectUseEnded";
    public const string NpcObjectUseStarted = "npcObjectUseStarted";
    public const string NpcRevive = "npcRevive";
    public const string NpcSimulatorChange = "npcSimulatorChange";
    public const string NpcSpawn = "npcSpawn";
    public const string PatrolFinished = "patrolFinished";
    public const string PatrolWaypoint = "patrolWaypoint";
    public const string PlayerAnimationEnd = "playerAnimationEnd";
    public const string PlayerAttack = "playerAttack";
    public const string PlayerBuffAdded = "playerBuffAdded";
    public const string PlayerBuffBlocked = "playerBuffBlocked";
    public const string PlayerBuffRemoved = "playerBuffRemoved";
    public const string PlayerCarry = "playerCarry";
    public const string PlayerCarryItem = "playerCarryItem";
    public const string PlayerCarrying = "playerCarrying";
    public const string PlayerCarryingItem = "playerCarryingItem";
    public const string PlayerChat = "playerChat";
    public const string PlayerCombatCancelled = "playerCombatCancelled";
    public const string PlayerCommand = "playerCommand";
    public const string PlayerConnect = "playerConnect";
    public const string PlayerConnecting = "playerConnecting";
    public const string PlayerConsumed = "playerConsumed";
    public const string PlayerConsuming = "playerConsuming";
    public const string PlayerConsumptionEffects = "playerConsumptionEffects";
    public const string PlayerCuffedChange = "playerCuffedChange";
    public const string PlayerCustomBuffApply = "playerCustomBuffApply";
    public const string PlayerCustomBuffRemove = "playerCustomBuffRemove";
    public const string PlayerCustomBuffTick = "playerCustomBuffTick";
    public const string PlayerCustomItemUse = "playerCustomItemUse";
    public const string PlayerDamage = "playerDamage";
    public const string PlayerDied = "playerDied";
    public const string PlayerDisconnect = "playerDisconnect";
    public const string PlayerFightEnded = "playerFightEnded";
    public const string PlayerFightStarted = "playerFightStarted";
    public const string PlayerHarm = "playerHarm";
    public const string PlayerHit = "playerHit";
    public const string PlayerInjured = "playerInjured";
    public const string PlayerInjuryHealed = "playerInjuryHealed";
    public const string PlayerInventoryChanged = "playerInventoryChanged";
    public const string PlayerInventoryGive = "playerInventoryGive";
    public const string PlayerInventoryGiven = "playerInventoryGiven";
    public const string PlayerInventoryReady = "playerInventoryReady";
    public const string PlayerInventoryTake = "playerInventoryTake";
    public const string PlayerInventoryTaken = "playerInventoryTaken";
    public const string PlayerInventoryTransaction = "playerInventoryTransaction";
    public const string PlayerItemUsed = "playerItemUsed";
    public const string PlayerLevelUp = "playerLevelUp";
    public const string PlayerLobbyChanged = "playerLobbyChanged";
    public const string PlayerLoot = "playerLoot";
    public const string PlayerLooted = "playerLooted";
    public const string PlayerMapChanged = "playerMapChanged";
    public const string PlayerMissileHit = "playerMissileHit";
    public const string PlayerPerkAdded = "playerPerkAdded";
    public const string PlayerPerkLearning = "playerPerkLearning";
    public const string PlayerPerkRemoved = "playerPerkRemoved";
    /// <summary>
    /// PlayerPickpocketed comes after PlayerPickpocketCaught and PlayerPickpocketStart. At the
    /// first character where they differ, uppercase C and S have lower codes than lowercase e.
    /// </summary>
    public const string PlayerPickpocketCaught = "playerPickpocketCaught";
    public const string PlayerPickpocketStart = "playerPickpocketStart";
    public const string PlayerPickpocketed = "playerPickpocketed";
    public const string PlayerPilloryReleased = "playerPilloryReleased";
    public const string PlayerPoisonAbsorbing = "playerPoisonAbsorbing";
    public const string PlayerPrepared = "playerPrepared";
    public const string PlayerPreparing = "playerPreparing";
    public const string PlayerProgressionRejected = "playerProgressionRejected";
    public const string PlayerPutDown = "playerPutDown";
    public const string PlayerPutDownItem = "playerPutDownItem";
    public const string PlayerQueued = "playerQueued";
    public const string PlayerReady = "playerReady";
    public const string PlayerResourcesReady = "playerResourcesReady";
    public const string PlayerRevived = "playerRevived";
    public const string PlayerSpawned = "playerSpawned";
    public const string PlayerSpawning = "playerSpawning";
    public const string PlayerStanceChanged = "playerStanceChanged";
    public const string PlayerStatsChanged = "playerStatsChanged";
    public const string PlayerTeleported = "playerTeleported";
    public const string PlayerTravelling = "playerTravelling";
    /// <summary>
    /// PlayerTreeChop, PlayerTreeFell, PlayerTrunkChop and PlayerTrunkCut are distinct from
    /// TreeChop, TreeFelled and TrunkCut further down. The Player names use Fell where the others
    /// use Felled, so each spelling must be copied exactly.
    /// </summary>
    public const string PlayerTreeChop = "playerTreeChop";
    public const string PlayerTreeFell = "playerTreeFell";
    public const string PlayerTrunkChop = "playerTrunkChop";
    public const string PlayerTrunkCut = "playerTrunkCut";
    public const string PlayerUnqueued = "playerUnqueued";
    public const string PlayerWeaponHit = "playerWeaponHit";
    public const string PlayerWhistle = "playerWhistle";
    /// <summary>
    /// PlayerXpGained and ProgressionXpGained are separate values, as are PlayerLevelUp and
    /// ProgressionLevelUp and the two perk-added and perk-removed pairs. This class does not say
    /// which of each pair a given system uses.
    /// </summary>
    public const string PlayerXpGained = "playerXpGained";
    public const string PlayerXpGaining = "playerXpGaining";
    public const string PoiDiscovered = "poiDiscovered";
    public const string ProgressionLevelUp = "progressionLevelUp";
    public const string ProgressionPerkAdded = "progressionPerkAdded";
    public const string ProgressionPerkRefused = "progressionPerkRefused";
    public const string ProgressionPerkRemoved = "progressionPerkRemoved";
    public const string ProgressionXpGained = "progressionXpGained";
    public const string PropDestroy = "propDestroy";
    public const string PropHit = "propHit";
    public const string PropPickedUp = "propPickedUp";
    public const string PropPlaceCancel = "propPlaceCancel";
    public const string PropPlaceConfirm = "propPlaceConfirm";
    public const string PropPlaceEnd = "propPlaceEnd";
    public const string PropPlaceMove = "propPlaceMove";
    public const string PropPlaceRejected = "propPlaceRejected";
    /// <summary>
    /// PropPlaced sorts after PropPlaceRejected because the uppercase R in the latter has a lower
    /// code than the lowercase d.
    /// </summary>
    public const string PropPlaced = "propPlaced";
    public const string PropRest = "propRest";
    public const string PropSpawn = "propSpawn";
    public const string QuestTrackingChanged = "questTrackingChanged";
    public const string ResourceStart = "resourceStart";
    public const string ResourceStop = "resourceStop";
    public const string SiegeEngineDamage = "siegeEngineDamage";
    public const string SiegeEngineDestroy = "siegeEngineDestroy";
    public const string SiegeEngineReady = "siegeEngineReady";
    public const string SiegeEngineSpawn = "siegeEngineSpawn";
    public const string SiegeEngineUse = "siegeEngineUse";
    public const string SiegeEngineWreck = "siegeEngineWreck";
    public const string SiegeFire = "siegeFire";
    public const string SiegeImpact = "siegeImpact";
    public const string SiegeLadderDestroy = "siegeLadderDestroy";
    public const string SiegeLadderFall = "siegeLadderFall";
    public const string SiegeLadderRaise = "siegeLadderRaise";
    public const string SiegeLadderSpawn = "siegeLadderSpawn";
    public const string SiegeLadderUse = "siegeLadderUse";
    public const string StashClose = "stashClose";
    public const string StashDestroy = "stashDestroy";
    public const string StashInteract = "stashInteract";
    public const string StashInventoryChanged = "stashInventoryChanged";
    public const string StashOpen = "stashOpen";
    public const string StashSpawn = "stashSpawn";
    public const string StashUnlocked = "stashUnlocked";
    public const string StoneImpact = "stoneImpact";
    public const string StonePileDestroy = "stonePileDestroy";
    public const string StonePileSpawn = "stonePileSpawn";
    public const string StonePileThrow = "stonePileThrow";
    public const string StoryCutsceneSuppressed = "storyCutsceneSuppressed";
    /// <summary>
    /// TabletopSeated comes before TabletopSit because e sorts before i. TabletopTurn comes before
    /// TabletopTurnTimeout by the prefix rule.
    /// </summary>
    public const string TabletopCellClick = "tabletopCellClick";
    public const string TabletopEnd = "tabletopEnd";
    public const string TabletopForfeit = "tabletopForfeit";
    public const string TabletopLeave = "tabletopLeave";
    public const string TabletopMoveRequest = "tabletopMoveRequest";
    public const string TabletopPieceSelect = "tabletopPieceSelect";
    public const string TabletopSeated = "tabletopSeated";
    public const string TabletopSit = "tabletopSit";
    public const string TabletopStart = "tabletopStart";
    public const string TabletopTurn = "tabletopTurn";
    public const string TabletopTurnTimeout = "tabletopTurnTimeout";
    /// <summary>
    /// TradeClosed, TradeDone, TradeItem and TradeOpen form their own group. The Vendor names later
    /// in the list share no values with them.
    /// </summary>
    public const string TradeClosed = "tradeClosed";
    public const string TradeDone = "tradeDone";
    public const string TradeItem = "tradeItem";
    public const string TradeOpen = "tradeOpen";
    public const string TreeChop = "treeChop";
    public const string TreeFalling = "treeFalling";
    public const string TreeFelled = "treeFelled";
    public const string TreeRegrow = "treeRegrow";
    public const string TreeRegrown = "treeRegrown";
    public const string TrunkCut = "trunkCut";
    public const string TutorialHintClosed = "tutorialHintClosed";
    /// <summary>
    /// VendorClosed is a different value from DialogueClosed, TradeClosed, StashClose and
    /// MapClosed. Each closing name belongs to its own prefix, and some use Close while others use
    /// Closed.
    /// </summary>
    public const string VendorClosed = "vendorClosed";
    public const string VendorHaggle = "vendorHaggle";
    public const string VendorOpened = "vendorOpened";
    public const string VendorTrade = "vendorTrade";
    public const string VfxDestroy = "vfxDestroy";
    public const string VfxSpawn = "vfxSpawn";
    public const string VoiceTalkingChanged = "voiceTalkingChanged";
    public const string VoiceTierRequest = "voiceTierRequest";
    public const string WeaponHit = "weaponHit";
    /// <summary>
    /// WorldDayChange and WorldWeatherChange end in Change rather than the Changed used by most
    /// other names, so their values are "worldDayChange" and "worldWeatherChange". Code that needs
    /// them must use these exact strings.
    /// </summary>
    public const string WorldDayChange = "worldDayChange";
    public const string WorldItemPickup = "worldItemPickup";
    public const string WorldResourcesReady = "worldResourcesReady";
    public const string WorldWeatherChange = "worldWeatherChange";
}
