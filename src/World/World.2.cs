using Rennolor.Math;
using Rennolor.Players;
using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;

namespace Rennolor.World
{
    /// <summary>
    /// The crafting loop: recipes, stations, crafting sessions and what recipes a player knows.
    /// </summary>
    public static class Crafting
    {
        /// <summary>
        /// Is a recipe kind, or a specific station kind, available in this world?
        /// </summary>
        public static bool IsAvailable(object kind)
        {
            // Every call names its target with three strings: module, class and member. They must
            // match the script side's names exactly. Renaming a C# method leaves the string, and
            // so the target, unchanged.
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "isAvailable", kind);
        }

        /// <summary>
        /// The registered station kinds, or the stations of one kind.
        /// </summary>
        public static JsValue Stations(object kind = null)
        {
            // kind defaults to null and goes through Sdk.Optional. Leaving it out and passing null
            // explicitly therefore send the same value. The result is an untyped JsValue, so its
            // shape is read at the call site.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "stations", Rennolor.Sdk.Optional(kind));
        }

        /// <summary>
        /// The recipes in a player's current knowledge, optionally limited to one station kind.
        /// </summary>
        public static JsValue Recipes(object player, object kind = null)
        {
            // player is typed object and nothing here checks it; it is forwarded as given.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "recipes", player, Rennolor.Sdk.Optional(kind));
        }

        /// <summary>
        /// Add (or replace) a recipe.
        /// </summary>
        public static void DefineRecipe(object definition)
        {
            // Nothing comes back from this call. AddRecipe is the variant with a JsValue result.
            Rennolor.Sdk.Call("world", "Crafting", "defineRecipe", definition);
        }

        /// <summary>
        /// The player's current craft, or null when they are not crafting.
        /// </summary>
        public static JsValue Session(object player)
        {
            // A player who is not crafting gives null, so test the result before reading from it.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "session", player);
        }

        /// <summary>
        /// Who is at a station, or nobody.
        /// </summary>
        public static JsValue Occupancy(object stationKey, object dimension = null)
        {
            // dimension is optional and goes last; stationKey is required.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "occupancy",
                stationKey, Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Cancel a craft in progress. Returns whether anything was cancelled.
        /// </summary>
        public static bool Cancel(object player, object options = null)
        {
            // options goes through Sdk.Optional like every trailing optional argument in these
            // files.
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "cancel", player, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// The player's stored knowledge: { recipeId: methodMask }.
        /// </summary>
        public static JsValue Knowledge(object player)
        {
            // The method masks are returned as the script side stores them; this layer neither
            // builds nor reads them.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "knowledge", player);
        }

        /// <summary>
        /// Grant a player knowledge of a recipe under a methods mask.
        /// </summary>
        public static bool GrantKnowledge(object player, object recipeId, object mask)
        {
            // recipeId and mask are forwarded untouched. The bool is the only sign here that the
            // grant took.
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "grantKnowledge", player, recipeId, mask);
        }

        /// <summary>
        /// Add or replace an authored recipe; returns the stored recipe.
        /// </summary>
        public static JsValue AddRecipe(object options = null)
        {
            // options may be left out entirely; Optional(null) is then what is sent.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "addRecipe", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Remove an authored recipe.
        /// </summary>
        public static bool RemoveRecipe(object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "removeRecipe", id);
        }

        /// <summary>
        /// A recipe by id, or null when no recipe has that id.
        /// </summary>
        public static JsValue Recipe(object id)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "recipe", id);
        }

        /// <summary>
        /// Add a crafting station. Returns the station key.
        /// </summary>
        public static string AddStation(object options = null)
        {
            // The key comes back typed as a string rather than as a JsValue.
            return Rennolor.Sdk.Call<string>("world", "Crafting", "addStation", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Remove a station.
        /// </summary>
        public static bool RemoveStation(object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "removeStation", id);
        }

        /// <summary>
        /// Start a recipe at a station.
        /// </summary>
        public static JsValue Craft(object player, object stationKey, object recipeId)
        {
            // The result is a JsValue, not a bool, so whether the craft started is read from its
            // contents.
            return Rennolor.Sdk.Call<JsValue>("world", "Crafting", "craft", player, stationKey, recipeId);
        }

        /// <summary>
        /// Set a player's crafting stat.
        /// </summary>
        public static bool SetProgress(object player, object value)
        {
            // This sets the stat outright; AddProgress adds to it instead.
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "setProgress", player, value);
        }

        /// <summary>
        /// Add to a player's crafting stat.
        /// </summary>
        public static bool AddProgress(object player, object amount)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "addProgress", player, amount);
        }

        /// <summary>
        /// LearnRecipe, ForgetRecipe and KnowsRecipe each take a player and a recipe id and return
        /// the script side's bool as is.
        /// </summary>
        public static bool LearnRecipe(object player, object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "learnRecipe", player, id);
        }

        public static bool ForgetRecipe(object player, object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "forgetRecipe", player, id);
        }

        public static bool KnowsRecipe(object player, object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Crafting", "knowsRecipe", player, id);
        }

        /// <summary>
        /// The ids come back typed as string[], unlike Recipes, which returns an untyped JsValue.
        /// </summary>
        public static string[] LearnedRecipes(object player)
        {
            return Rennolor.Sdk.Call<string[]>("world", "Crafting", "learnedRecipes", player);
        }
    }

    /// <summary>
    /// The map's recipes, by kind.
    /// </summary>
    public static class Recipe
    {
        /// <summary>
        /// The recipe kinds.
        /// </summary>
        public static string[] Kinds
        {
            // Each read crosses to the script side, and the setter sends a whole array back.
            // Editing an array a read returned calls no setter, so change kinds by assigning a
            // full array.
            get { return Rennolor.Sdk.Get<string[]>("world", "Recipe", "kinds"); }
            set { Rennolor.Sdk.Set("world", "Recipe", "kinds", value); }
        }

        /// <summary>
        /// The recipe ids of one kind, or every recipe's id.
        /// </summary>
        public static JsValue All(object kind = null)
        {
            // With kind left out, every recipe's id comes back.
            return Rennolor.Sdk.Call<JsValue>("world", "Recipe", "all", Rennolor.Sdk.Optional(kind));
        }

        /// <summary>
        /// One recipe. null for an id no recipe has.
        /// </summary>
        public static JsValue Get(object id)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Recipe", "get", id);
        }
    }

    /// <summary>
    /// The map's cooking pots.
    /// </summary>
    public static class CookPot
    {
        /// <summary>
        /// The map's cooking pots. dimension asks another one.
        /// </summary>
        public static JsValue All(object dimension = null)
        {
            // The CookPot calls take the pot guid first and an optional dimension last. Leaving
            // dimension out leaves the choice of dimension to the script side.
            return Rennolor.Sdk.Call<JsValue>("world", "CookPot", "all", Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// One pot's record, or null for an unknown guid.
        /// </summary>
        public static JsValue Get(object guid, object dimension = null)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "CookPot", "get", guid, Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Fill a pot by hand.
        /// </summary>
        public static bool Refill(object guid, object portions = null, object dimension = null)
        {
            // portions and dimension are separate optional arguments. To name a dimension without
            // a portion count, pass null for portions; Optional sees that the same as leaving it
            // out.
            return Rennolor.Sdk.Call<bool>("world", "CookPot", "refill", guid,
                Rennolor.Sdk.Optional(portions), Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Light or put out a pot by hand.
        /// </summary>
        public static bool SetFire(object guid, object lit, object dimension = null)
        {
            // lit is passed without Optional, unlike dimension, so it always reaches the script
            // side as given.
            return Rennolor.Sdk.Call<bool>("world", "CookPot", "setFire", guid, lit,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Switch a pot on or off by hand.
        /// </summary>
        public static bool SetEnabled(object guid, object enabled, object dimension = null)
        {
            return Rennolor.Sdk.Call<bool>("world", "CookPot", "setEnabled", guid, enabled,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Set a pot's working state by hand.
        /// </summary>
        public static bool SetState(object guid, object state, object dimension = null)
        {
            return Rennolor.Sdk.Call<bool>("world", "CookPot", "setState", guid, state,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Set what a pot makes, an item id or nothing.
        /// </summary>
        public static bool SetFood(object guid, object food, object dimension = null)
        {
            // food is passed without Optional, so a null here is sent as given rather than through
            // Optional.
            return Rennolor.Sdk.Call<bool>("world", "CookPot", "setFood", guid, food,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The poison item ids the map knows and can apply.
        /// </summary>
        public static string[] Poisons()
        {
            // The list is fetched anew on every call.
            return Rennolor.Sdk.Call<string[]>("world", "CookPot", "poisons");
        }

        /// <summary>
        /// Top a pot's already cooked food up with a second recipe.
        /// </summary>
        public static JsValue TopUpFrom(object player, object guid, object recipe)
        {
            // player comes first here, unlike the other pot calls, which start with the guid.
            return Rennolor.Sdk.Call<JsValue>("world", "CookPot", "topUpFrom", player, guid, recipe);
        }

        /// <summary>
        /// Poison a row of a pot.
        /// </summary>
        public static JsValue Poison(object player, object guid, object rowId)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "CookPot", "poison", player, guid, rowId);
        }
    }

    /// <summary>
    /// The map's herbs and natural spawns.
    /// </summary>
    public static class Gathering
    {
        /// <summary>
        /// The pickable herbs within a radius of a point.
        /// </summary>
        public static JsValue HerbsWithin(object position, object radius, object dimension = null)
        {
            // position and radius are forwarded unchecked. A zero or negative radius is left to
            // the script side.
            return Rennolor.Sdk.Call<JsValue>("world", "Gathering", "herbsWithin", position, radius,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Pick every herb within a radius. Returns how many were taken.
        /// </summary>
        public static double ClearHerbs(object position, object radius, object dimension = null)
        {
            // The count comes back as a double, because script numbers are doubles. Example: three
            // herbs arrive as 3.0; cast to int only once the value is known to be whole.
            return Rennolor.Sdk.Call<double>("world", "Gathering", "clearHerbs", position, radius,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The regrowth time range in game hours.
        /// </summary>
        public static JsValue RegrowTime
        {
            // This is read-only. Change it with SetRegrowth and undo the change with
            // ResetRegrowth.
            get { return Rennolor.Sdk.Get<JsValue>("world", "Gathering", "regrowTime"); }
        }

        /// <summary>
        /// Set how long a picked herb waits before it comes back: between minHours and maxHours.
        /// </summary>
        public static bool SetRegrowth(object minHours, object maxHours)
        {
            // The order is minHours, then maxHours. Nothing here checks that minHours is at most
            // maxHours.
            return Rennolor.Sdk.Call<bool>("world", "Gathering", "setRegrowth", minHours, maxHours);
        }

        /// <summary>
        /// Back to the map's own regrowth time.
        /// </summary>
        public static void ResetRegrowth()
        {
            // Nothing is returned, so read RegrowTime afterwards to see the time now in force.
            Rennolor.Sdk.Call("world", "Gathering", "resetRegrowth");
        }

        /// <summary>
        /// Put herbs back within a radius. Returns how many it restored.
        /// </summary>
        public static double Respawn(object position, object radius, object dimension = null)
        {
            // The count is a double, like ClearHerbs.
            return Rennolor.Sdk.Call<double>("world", "Gathering", "respawn", position, radius,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Put every picked herb back now, in one dimension when it is named; returns how
        /// many it restored.
        /// </summary>
        public static double RegrowEverywhere(object dimension = null)
        {
            // With dimension left out, every dimension is covered; the count is a double.
            return Rennolor.Sdk.Call<double>("world", "Gathering", "regrowEverywhere",
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Turn natural spawns on or off, for one kind or for all.
        /// </summary>
        public static JsValue SetNaturalSpawns(object enabled, object kind = null)
        {
            // enabled comes first and kind is optional. Leaving kind out applies the switch to
            // every kind.
            return Rennolor.Sdk.Call<JsValue>("world", "Gathering", "setNaturalSpawns", enabled,
                Rennolor.Sdk.Optional(kind));
        }

        /// <summary>
        /// Turn natural spawns off.
        /// </summary>
        public static JsValue NaturalSpawnsOff()
        {
            // Returns a JsValue like SetNaturalSpawns, not a bool.
            return Rennolor.Sdk.Call<JsValue>("world", "Gathering", "naturalSpawnsOff");
        }
    }

    /// <summary>
    /// The map's trees: their settings, lookups, felled state and regrowth.
    /// </summary>
    public static class Trees
    {
        /// <summary>
        /// Set the map's species settings.
        /// </summary>
        public static JsValue Configure(object settings)
        {
            // settings is forwarded whole; Settings reads the configured values back.
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "configure", settings);
        }

        /// <summary>
        /// The configured settings, or nothing before Configure.
        /// </summary>
        public static JsValue Settings
        {
            // Before Configure this gives nothing, so test for null.
            get { return Rennolor.Sdk.Get<JsValue>("world", "Trees", "settings"); }
        }

        /// <summary>
        /// Change one species by mesh-name prefix.
        /// </summary>
        public static bool SetSpecies(object prefix, object settings)
        {
            // prefix picks a species by the start of its mesh names.
            return Rennolor.Sdk.Call<bool>("world", "Trees", "setSpecies", prefix, settings);
        }

        /// <summary>
        /// Whether a mesh name names a tree.
        /// </summary>
        public static bool IsTree(object mesh)
        {
            return Rennolor.Sdk.Call<bool>("world", "Trees", "isTree", mesh);
        }

        /// <summary>
        /// A tree by id, nothing when no such tree.
        /// </summary>
        public static JsValue Get(object id, object dimension = null)
        {
            // An unknown id gives nothing, so test the result before use.
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "get", id, Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The tree behind a level object, nothing when it names none.
        /// </summary>
        public static JsValue Of(object levelObject, object dimension = null)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "of", levelObject,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The trees standing within a radius of a point.
        /// </summary>
        public static JsValue At(object position, object radius, object dimension = null)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "at", position, radius,
                Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The felled trees' ids.
        /// </summary>
        public static JsValue Felled(object dimension = null)
        {
            // This returns ids only; Get turns one into a tree.
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "felled", Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// The map's tree state.
        /// </summary>
        public static JsValue State(object dimension = null)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Trees", "state", Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Put a saved tree state back. Returns how many fellings it has.
        /// </summary>
        public static double Restore(object list)
        {
            // Pair this with State: keep what State returns and pass it back here. The count of
            // fellings arrives as a double.
            return Rennolor.Sdk.Call<double>("world", "Trees", "restore", list);
        }

        /// <summary>
        /// Regrow every felled tree in one dimension (or every dimension) by hand.
        /// </summary>
        public static double RegrowAll(object dimension = null)
        {
            // With dimension left out, every dimension regrows. The count is a double.
            return Rennolor.Sdk.Call<double>("world", "Trees", "regrowAll", Rennolor.Sdk.Optional(dimension));
        }
    }

    /// <summary>
    /// Dice games at the table: matches, seats, badges, spectators.
    /// </summary>
    public static class Dice
    {
        /// <summary>
        /// The map's dice tables.
        /// </summary>
        public static JsValue Tables()
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "tables");
        }

        /// <summary>
        /// Start a match between two players. Returns the match id.
        /// </summary>
        public static double Start(object first, object second, object options = null)
        {
            // Match ids are doubles. A whole id such as 17 arrives as 17.0 and compares exactly,
            // and every integer up to 9,007,199,254,740,992 (2^53) stays exact in a double.
            return Rennolor.Sdk.Call<double>("world", "Dice", "start", first, second,
                Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Start a match against an NPC opponent. Returns the match id.
        /// </summary>
        public static double StartAgainstNpc(object player, object options = null)
        {
            // The returned id has the same double form as Start's.
            return Rennolor.Sdk.Call<double>("world", "Dice", "startAgainstNpc", player,
                Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Change the seated players' shown names mid match.
        /// </summary>
        public static bool SetNames(object match, object first, object second)
        {
            // match is the id that Start or StartAgainstNpc returned.
            return Rennolor.Sdk.Call<bool>("world", "Dice", "setNames", match, first, second);
        }

        /// <summary>
        /// Stop a match.
        /// </summary>
        public static bool Stop(object match)
        {
            return Rennolor.Sdk.Call<bool>("world", "Dice", "stop", match);
        }

        /// <summary>
        /// The match the player is in.
        /// </summary>
        public static double GameOf(object player)
        {
            // The match id comes back as a double, in the same form as Start's.
            return Rennolor.Sdk.Call<double>("world", "Dice", "gameOf", player);
        }

        /// <summary>
        /// Sit the player at their match's own seat.
        /// </summary>
        public static double Sit(object player)
        {
            // The result is a double, not a bool like Tabletop.Sit.
            return Rennolor.Sdk.Call<double>("world", "Dice", "sit", player);
        }

        /// <summary>
        /// Who sits at a table right now.
        /// </summary>
        public static JsValue SittersAt(object table)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "sittersAt", table);
        }

        /// <summary>
        /// The kinds the game offers.
        /// </summary>
        public static JsValue Kinds()
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "kinds");
        }

        /// <summary>
        /// The badges the game offers.
        /// </summary>
        public static JsValue Badges()
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "badges");
        }

        /// <summary>
        /// The badge uses of a match.
        /// </summary>
        public static double[] BadgeUses(object match)
        {
            // BadgeUses and Watchers come back as typed double arrays; the other match lookups
            // stay JsValue.
            return Rennolor.Sdk.Call<double[]>("world", "Dice", "badgeUses", match);
        }

        /// <summary>
        /// The badges a match has touched, by id.
        /// </summary>
        public static JsValue BadgesOf(object match)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "badgesOf", match);
        }

        /// <summary>
        /// A match's dice.
        /// </summary>
        public static JsValue DiceOf(object match)
        {
            return Rennolor.Sdk.Call<JsValue>("world", "Dice", "diceOf", match);
        }

        /// <summary>
        /// Put a player in a match as a watcher.
        /// </summary>
        public static bool Spectate(object player, object match)
        {
            return Rennolor.Sdk.Call<bool>("world", "Dice", "spectate", player, match);
        }

        /// <summary>
        /// Take a spectator out of their match.
        /// </summary>
        public static bool EndSpectate(object player)
        {
            return Rennolor.Sdk.Call<bool>("world", "Dice", "endSpectate", player);
        }

        /// <summary>
        /// The match's current spectators, numeric ids.
        /// </summary>
        public static double[] Watchers(object match)
        {
            // Watcher ids are doubles, in the same form as match ids.
            return Rennolor.Sdk.Call<double[]>("world", "Dice", "watchers", match);
        }

    }

    /// <summary>
    /// A game table in the world: a grid of cells, seats, pieces and decks.
    /// </summary>
    public class Tabletop : JsObject
    {
        /// <summary>
        /// Wraps an existing handle.
        /// </summary>
        public Tabletop(JSObject handle) : base(handle) { }

        /// <summary>
        /// Constructs a new one.
        /// </summary>
        public Tabletop(params object[] args) : base(Rennolor.Sdk.Construct("world", "Tabletop", args)) { }

        /// <summary>
        /// A new empty one, or a saved snapshot back.
        /// </summary>
        public static Tabletop Create(object options = null)
        {
            // Create goes through a static call, while the params constructor goes through
            // Sdk.Construct. A lone JSObject argument to new Tabletop(...) binds to the wrapping
            // constructor, not to Construct.
            return Rennolor.Sdk.Call<Tabletop>("world", "Tabletop", "create", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Every tabletop in a dimension.
        /// </summary>
        public static Tabletop[] All(object dimension = null)
        {
            // Each element is a Tabletop wrapper, typed at this boundary.
            return Rennolor.Sdk.Call<Tabletop[]>("world", "Tabletop", "all", Rennolor.Sdk.Optional(dimension));
        }

        /// <summary>
        /// Find tabletop by id
        /// </summary>
        public static Tabletop GetById(object id)
        {
            return Rennolor.Sdk.Call<Tabletop>("world", "Tabletop", "getById", id);
        }

        /// <summary>
        /// The unique identifying number of the game object in the world
        /// </summary>
        public double Id
        {
            // Every getter here reads from the handle each time. Two reads can differ if the table
            // changed in between, so copy to a local when one consistent value is needed.
            get { return GetMember<double>("id"); }
        }

        /// <summary>
        /// Whether the table is still in the world
        /// </summary>
        public bool Exists
        {
            // A C# reference to the wrapper stays valid after Destroy. Exists is how to tell that
            // the world object is gone.
            get { return GetMember<bool>("exists"); }
        }

        /// <summary>
        /// The table's position.
        /// </summary>
        public Vector3 Position
        {
            get { return GetMember<Vector3>("position"); }
        }

        /// <summary>
        /// The table's rotation.
        /// </summary>
        public Quaternion Rotation
        {
            get { return GetMember<Quaternion>("rotation"); }
        }

        /// <summary>
        /// Its dimension.
        /// </summary>
        public double Dimension
        {
            get { return GetMember<double>("dimension"); }
        }

        /// <summary>
        /// The number of rows.
        /// </summary>
        public double Rows
        {
            // Rows and Columns arrive as doubles, while cells are addressed as { row, col }.
            get { return GetMember<double>("rows"); }
        }

        /// <summary>
        /// The number of columns.
        /// </summary>
        public double Columns
        {
            get { return GetMember<double>("columns"); }
        }

        /// <summary>
        /// The size of one cell.
        /// </summary>
        public double CellSize
        {
            get { return GetMember<double>("cellSize"); }
        }

        /// <summary>
        /// The pieces currently on it.
        /// </summary>
        public TabletopPiece[] Pieces
        {
            get { return GetMember<TabletopPiece[]>("pieces"); }
        }

        /// <summary>
        /// Player id of the seat sitter, in seat order.
        /// </summary>
        public JsValue Seats
        {
            // Seats is untyped. How an empty seat appears is up to the script side.
            get { return GetMember<JsValue>("seats"); }
        }

        /// <summary>
        /// The game state of the table.
        /// </summary>
        public string State
        {
            get { return GetMember<string>("state"); }
        }

        /// <summary>
        /// Whose turn it is.
        /// </summary>
        public double Turn
        {
            // Turn is a double, read fresh on each access.
            get { return GetMember<double>("turn"); }
        }

        /// <summary>
        /// The bet pot.
        /// </summary>
        public double Pot
        {
            get { return GetMember<double>("pot"); }
        }

        /// <summary>
        /// The world position of a cell. cell = { row, col }; out of range = nothing.
        /// </summary>
        public Vector3 CellPosition(object cell)
        {
            // A cell out of range gives nothing, so check the cell before relying on the position.
            return CallMember<Vector3>("cellPosition", cell);
        }

        /// <summary>
        /// The cell under a world point: { row, col }, nothing off the table.
        /// </summary>
        public JsValue CellAt(object position)
        {
            // This is the reverse of CellPosition. A point off the table gives nothing.
            return CallMember<JsValue>("cellAt", position);
        }

        /// <summary>
        /// Add a piece to the table.
        /// </summary>
        public TabletopPiece AddPiece(object options = null)
        {
            return CallMember<TabletopPiece>("addPiece", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Pieces at a cell.
        /// </summary>
        public TabletopPiece[] PiecesAt(object cell)
        {
            // PiecesAt returns every piece at the cell, while PieceAt returns a single one.
            return CallMember<TabletopPiece[]>("piecesAt", cell);
        }

        /// <summary>
        /// A piece at a cell.
        /// </summary>
        public TabletopPiece PieceAt(object cell)
        {
            return CallMember<TabletopPiece>("pieceAt", cell);
        }

        /// <summary>
        /// Mark cells.
        /// </summary>
        public void Highlight(object cells, object options = null)
        {
            CallMember("highlight", cells, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Remove the highlights - all, or a player's.
        /// </summary>
        public void ClearHighlight(object players = null)
        {
            // With players left out, every highlight is cleared.
            CallMember("clearHighlight", Rennolor.Sdk.Optional(players));
        }

        /// <summary>
        /// Take a seat.
        /// </summary>
        public bool Sit(object player, object seat)
        {
            // The bool says whether the seat was taken; SeatOf reads it back.
            return CallMember<bool>("sit", player, seat);
        }

        /// <summary>
        /// Leave the seat you are in; whether one was left.
        /// </summary>
        public bool Stand(object player)
        {
            return CallMember<bool>("stand", player);
        }

        /// <summary>
        /// A player's seat number.
        /// </summary>
        public double SeatOf(object player)
        {
            return CallMember<double>("seatOf", player);
        }

        /// <summary>
        /// The player at a seat, or nothing.
        /// </summary>
        public Player PlayerAt(object seat)
        {
            return CallMember<Player>("playerAt", seat);
        }

        /// <summary>
        /// Start the game.
        /// </summary>
        public void Start(object options = null)
        {
            CallMember("start", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Move on to the next turn.
        /// </summary>
        public double NextTurn()
        {
            // The new turn comes back as a double, in the same form as Turn.
            return CallMember<double>("nextTurn");
        }

        /// <summary>
        /// End the game, with a winner and a reason.
        /// </summary>
        public void Finish(object winner = null, object reason = null)
        {
            // winner and reason are both optional. To give a reason without a winner, pass null
            // for winner.
            CallMember("finish", Rennolor.Sdk.Optional(winner), Rennolor.Sdk.Optional(reason));
        }

        /// <summary>
        /// Place a bet.
        /// </summary>
        public Task<bool> Bet(object amount, object options = null)
        {
            // The bool is known only once the task completes, so await it before reading Pot.
            return CallMember<Task<bool>>("bet", amount, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Clear the table.
        /// </summary>
        public void Clear()
        {
            CallMember("clear");
        }

        /// <summary>
        /// A writable snapshot of the table.
        /// </summary>
        public JsValue Save()
        {
            // Save pairs with Load; the snapshot is an untyped JsValue.
            return CallMember<JsValue>("save");
        }

        /// <summary>
        /// Load a saved snapshot.
        /// </summary>
        public void Load(object saved)
        {
            CallMember("load", saved);
        }

        /// <summary>
        /// A new deck on this table.
        /// </summary>
        public TabletopDeck CreateDeck(object options = null)
        {
            return CallMember<TabletopDeck>("createDeck", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// The decks on this table.
        /// </summary>
        public TabletopDeck[] Decks
        {
            // Each read fetches the decks anew from the handle.
            get { return GetMember<TabletopDeck[]>("decks"); }
        }

        /// <summary>
        /// Bring a player's view closer to the table.
        /// </summary>
        public void LookCloser(object player)
        {
            CallMember("lookCloser", player);
        }

        /// <summary>
        /// Permanently destroy the object.
        /// </summary>
        public void Destroy()
        {
            // After this, Exists reads false, while this wrapper still holds the handle.
            CallMember("destroy");
        }
    }

    /// <summary>
    /// A piece on a tabletop.
    /// </summary>
    public class TabletopPiece : JsObject
    {
        /// <summary>
        /// Wraps an existing handle.
        /// </summary>
        public TabletopPiece(JSObject handle) : base(handle) { }

        /// <summary>
        /// Constructs a new one.
        /// </summary>
        public TabletopPiece(params object[] args) : base(Rennolor.Sdk.Construct("world", "TabletopPiece", args)) { }

        /// <summary>
        /// A piece id is a double, like Tabletop.Id, whereas a card's Id is a string.
        /// </summary>
        public double Id
        {
            get { return GetMember<double>("id"); }
        }

        /// <summary>
        /// The table it stands on.
        /// </summary>
        public Tabletop Table
        {
            // This gives a Tabletop wrapper around the table's handle.
            get { return GetMember<Tabletop>("table"); }
        }

        /// <summary>
        /// The model name.
        /// </summary>
        public string Model
        {
            get { return GetMember<string>("model"); }
        }

        /// <summary>
        /// The spawned prop.
        /// </summary>
        public Prop Prop
        {
            get { return GetMember<Prop>("prop"); }
        }

        /// <summary>
        /// The cell it is on.
        /// </summary>
        public JsValue Cell
        {
            get { return GetMember<JsValue>("cell"); }
        }

        /// <summary>
        /// The side it shows.
        /// </summary>
        public JsValue Side
        {
            get { return GetMember<JsValue>("side"); }
            // Assigning Side writes through to the handle at once; no local copy is kept.
            set { SetMember("side", value); }
        }

        /// <summary>
        /// The game's own state on it.
        /// </summary>
        public JsValue Data
        {
            get { return GetMember<JsValue>("data"); }
            // Assigning Data sends the value across on every set.
            set { SetMember("data", value); }
        }

        /// <summary>
        /// True once removed.
        /// </summary>
        public bool Removed
        {
            get { return GetMember<bool>("removed"); }
        }

        /// <summary>
        /// Move to a cell.
        /// </summary>
        public Task<bool> MoveTo(object cell, object options = null)
        {
            // The bool arrives only when the task completes. Read Cell after awaiting it.
            return CallMember<Task<bool>>("moveTo", cell, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Show the piece only to the given players.
        /// </summary>
        public void ShowOnlyTo(object players)
        {
            CallMember("showOnlyTo", players);
        }

        /// <summary>
        /// Remove the piece from the table.
        /// </summary>
        public void Remove()
        {
            // After this, Removed reads true.
            CallMember("remove");
        }
    }

    /// <summary>
    /// A deck of card pieces on a tabletop.
    /// </summary>
    public class TabletopDeck : JsObject
    {
        /// <summary>
        /// Wraps an existing handle.
        /// </summary>
        public TabletopDeck(JSObject handle) : base(handle) { }

        /// <summary>
        /// Constructs a new one.
        /// </summary>
        public TabletopDeck(params object[] args) : base(Rennolor.Sdk.Construct("world", "TabletopDeck", args)) { }

        /// <summary>
        /// A deck id is a double, while the ids of its cards are strings.
        /// </summary>
        public double Id
        {
            get { return GetMember<double>("id"); }
        }

        /// <summary>
        /// The table it stands on.
        /// </summary>
        public Tabletop Table
        {
            get { return GetMember<Tabletop>("table"); }
        }

        /// <summary>
        /// Its cards.
        /// </summary>
        public DeckPiece[] Pieces
        {
            get { return GetMember<DeckPiece[]>("pieces"); }
        }

        /// <summary>
        /// How many it has left.
        /// </summary>
        public double Remaining
        {
            // Remaining is a double, read fresh on each access.
            get { return GetMember<double>("remaining"); }
        }

        /// <summary>
        /// Its piles' names.
        /// </summary>
        public string[] Piles
        {
            get { return GetMember<string[]>("piles"); }
        }

        /// <summary>
        /// True while it still stands.
        /// </summary>
        public bool Exists
        {
            get { return GetMember<bool>("exists"); }
        }

        /// <summary>
        /// Shuffle it.
        /// </summary>
        public void Shuffle()
        {
            CallMember("shuffle");
        }

        /// <summary>
        /// Deal cards to the players.
        /// </summary>
        public DeckPiece[] Deal(object players, object count = null)
        {
            // count is optional. The cards dealt come back as typed DeckPiece wrappers.
            return CallMember<DeckPiece[]>("deal", players, Rennolor.Sdk.Optional(count));
        }

        /// <summary>
        /// Deal onto a pile.
        /// </summary>
        public DeckPiece[] DealTo(object pile, object count = null, object options = null)
        {
            // count and options are both optional. To pass options without a count, pass null for
            // count.
            return CallMember<DeckPiece[]>("dealTo", pile, Rennolor.Sdk.Optional(count), Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// A player's hand.
        /// </summary>
        public DeckPiece[] Hand(object player)
        {
            return CallMember<DeckPiece[]>("hand", player);
        }

        /// <summary>
        /// The cards a player has selected to play.
        /// </summary>
        public DeckPiece[] Selected(object player)
        {
            return CallMember<DeckPiece[]>("selected", player);
        }

        /// <summary>
        /// Select a card to play or take it back.
        /// </summary>
        public void Select(object piece, object selected = null)
        {
            // selected is optional, so leaving it out sends the same value as null.
            CallMember("select", piece, Rennolor.Sdk.Optional(selected));
        }

        /// <summary>
        /// A player plays cards from their hand onto a pile.
        /// </summary>
        public Task<bool> Play(object player, object pieces, object pile = null, object options = null)
        {
            // pile and options are optional. The bool is known only once the task completes.
            return CallMember<Task<bool>>("play", player, pieces, Rennolor.Sdk.Optional(pile), Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Add a named pile.
        /// </summary>
        public void AddPile(object name, object options = null)
        {
            CallMember("addPile", name, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// A pile's cards.
        /// </summary>
        public DeckPiece[] Pile(object name)
        {
            return CallMember<DeckPiece[]>("pile", name);
        }

        /// <summary>
        /// Move a card to a pile.
        /// </summary>
        public Task<bool> Move(object piece, object pile, object options = null)
        {
            // The move finishes asynchronously, so await it before reading the card's Pile.
            return CallMember<Task<bool>>("move", piece, pile, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Turn a card over (or to the given side).
        /// </summary>
        public void Flip(object piece, object faceUp = null)
        {
            // Leaving faceUp out turns the card over; giving it sets the side.
            CallMember("flip", piece, Rennolor.Sdk.Optional(faceUp));
        }

        /// <summary>
        /// Reveal the cards to a player.
        /// </summary>
        public void Reveal(object player)
        {
            CallMember("reveal", player);
        }

        /// <summary>
        /// Hide the cards again from a player.
        /// </summary>
        public void Conceal(object player)
        {
            CallMember("conceal", player);
        }

        /// <summary>
        /// Cover what a player is holding. True when it changed.
        /// </summary>
        public bool Cover(object player)
        {
            // The bool reports a change, so covering an already covered hand gives false.
            return CallMember<bool>("cover", player);
        }

        /// <summary>
        /// Lift the cover again.
        /// </summary>
        public bool Uncover(object player)
        {
            // Like Cover, the bool reports whether anything changed.
            return CallMember<bool>("uncover", player);
        }

        /// <summary>
        /// Whether what a player holds is covered.
        /// </summary>
        public bool Covered(object player)
        {
            return CallMember<bool>("covered", player);
        }

        /// <summary>
        /// Every card goes back into the deck.
        /// </summary>
        public Task<bool> Collect()
        {
            return CallMember<Task<bool>>("collect");
        }

        /// <summary>
        /// Put a pile's cards back.
        /// </summary>
        public Task<double> Restock(object pile, object options = null)
        {
            // The count arrives as a double once the task completes.
            return CallMember<Task<double>>("restock", pile, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Set what a player may do with the deck.
        /// </summary>
        public void SetActions(object actions, object player = null)
        {
            // player is optional, so leaving it out sends the same value as null.
            CallMember("setActions", actions, Rennolor.Sdk.Optional(player));
        }

        /// <summary>
        /// A player's allowed actions.
        /// </summary>
        public JsValue Actions(object player = null)
        {
            return CallMember<JsValue>("actions", Rennolor.Sdk.Optional(player));
        }

        /// <summary>
        /// A writable snapshot of the deck.
        /// </summary>
        public JsValue Save()
        {
            // Save pairs with Load below.
            return CallMember<JsValue>("save");
        }

        /// <summary>
        /// Put a saved snapshot back onto the table.
        /// </summary>
        public void Load(object saved)
        {
            CallMember("load", saved);
        }

        /// <summary>
        /// Destroy the deck.
        /// </summary>
        public void Destroy()
        {
            CallMember("destroy");
        }
    }

    /// <summary>
    /// One card of a deck.
    /// </summary>
    public class DeckPiece : JsObject
    {
        /// <summary>
        /// Wraps an existing handle.
        /// </summary>
        public DeckPiece(JSObject handle) : base(handle) { }

        /// <summary>
        /// Constructs a new one.
        /// </summary>
        public DeckPiece(params object[] args) : base(Rennolor.Sdk.Construct("world", "DeckPiece", args)) { }

        /// <summary>
        /// A card id is a string, unlike the number ids of tables, pieces and decks.
        /// </summary>
        public string Id
        {
            get { return GetMember<string>("id"); }
        }

        /// <summary>
        /// Its rank.
        /// </summary>
        public string Rank
        {
            get { return GetMember<string>("rank"); }
        }

        /// <summary>
        /// Its suit.
        /// </summary>
        public string Suit
        {
            get { return GetMember<string>("suit"); }
        }

        /// <summary>
        /// The deck it belongs to.
        /// </summary>
        public TabletopDeck Deck
        {
            get { return GetMember<TabletopDeck>("deck"); }
        }

        /// <summary>
        /// Where it is.
        /// </summary>
        public string Place
        {
            get { return GetMember<string>("place"); }
        }

        /// <summary>
        /// The player holding it, or nothing.
        /// </summary>
        public Player Holder
        {
            // This is nothing when no player holds the card, so test for null.
            get { return GetMember<Player>("holder"); }
        }

        /// <summary>
        /// The pile it is in, or nothing.
        /// </summary>
        public string Pile
        {
            get { return GetMember<string>("pile"); }
        }

        /// <summary>
        /// Which side is up.
        /// </summary>
        public bool FaceUp
        {
            get { return GetMember<bool>("faceUp"); }
        }

        /// <summary>
        /// Selected to play from the hand.
        /// </summary>
        public bool Selected
        {
            get { return GetMember<bool>("selected"); }
        }

        /// <summary>
        /// The game's own state on it.
        /// </summary>
        public JsValue Data
        {
            get { return GetMember<JsValue>("data"); }
            // Assigning Data writes through to the handle each time.
            set { SetMember("data", value); }
        }
    }

    /// <summary>
    /// The combat marker.
    /// </summary>
    public static class CombatMarker
    {
        /// <summary>
        /// Whether the combat marker is on.
        /// </summary>
        public static bool Enabled
        {
            // This is read-only; the marker is switched through SetEnabled.
            get { return Rennolor.Sdk.Get<bool>("world", "CombatMarker", "enabled"); }
        }

        /// <summary>
        /// Turn the combat marker on or off.
        /// </summary>
        public static void SetEnabled(object enabled)
        {
            Rennolor.Sdk.Call("world", "CombatMarker", "setEnabled", enabled);
        }
    }

    /// <summary>
    /// The restricted area marker.
    /// </summary>
    public static class RestrictedAreaMarker
    {
        /// <summary>
        /// Whether the restricted area marker is on.
        /// </summary>
        public static bool Enabled
        {
            // This is read-only; the marker is switched through SetEnabled.
            get { return Rennolor.Sdk.Get<bool>("world", "RestrictedAreaMarker", "enabled"); }
        }

        /// <summary>
        /// Turn the restricted area marker on or off.
        /// </summary>
        public static void SetEnabled(object enabled)
        {
            Rennolor.Sdk.Call("world", "RestrictedAreaMarker", "setEnabled", enabled);
        }
    }

    /// <summary>
    /// The screen watermark.
    /// </summary>
    public static class Watermark
    {
        /// <summary>
        /// The corner the watermark is in.
        /// </summary>
        public static string Corner
        {
            // This is read-only; SetCorner moves the watermark.
            get { return Rennolor.Sdk.Get<string>("world", "Watermark", "corner"); }
        }

        /// <summary>
        /// Move the watermark to a corner.
        /// </summary>
        public static void SetCorner(object corner)
        {
            Rennolor.Sdk.Call("world", "Watermark", "setCorner", corner);
        }
    }

    /// <summary>
    /// The world map: waypoint, categories and fog.
    /// </summary>
    public static class WorldMap
    {
        /// <summary>
        /// Whether the map is open.
        /// </summary>
        public static bool IsOpen
        {
            // This is read live on each access.
            get { return Rennolor.Sdk.Get<bool>("world", "WorldMap", "isOpen"); }
        }

        /// <summary>
        /// The current waypoint.
        /// </summary>
        public static JsValue GetWaypoint()
        {
            // The waypoint comes back untyped, and ClearWaypoint removes it.
            return Rennolor.Sdk.Call<JsValue>("world", "WorldMap", "getWaypoint");
        }

        /// <summary>
        /// Move the waypoint to a position.
        /// </summary>
        public static bool ShiftWaypoint(object position)
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "shiftWaypoint", position);
        }

        /// <summary>
        /// Whether a map category is shown.
        /// </summary>
        public static bool MapCategoryShown(object type)
        {
            // type is forwarded as given; SetMapCategory takes the same value.
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "mapCategoryShown", type);
        }

        /// <summary>
        /// Show or hide a map category.
        /// </summary>
        public static bool SetMapCategory(object type, object visible)
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "setMapCategory", type, visible);
        }

        /// <summary>
        /// Remove the waypoint.
        /// </summary>
        public static bool ClearWaypoint()
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "clearWaypoint");
        }

        /// <summary>
        /// Clear the fog everywhere.
        /// </summary>
        public static bool ClearAllFog()
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "clearAllFog");
        }

        /// <summary>
        /// Discover a location by id.
        /// </summary>
        public static bool Discover(object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "discover", id);
        }

        /// <summary>
        /// Clear the fog at a position.
        /// </summary>
        public static bool ClearFog(object position)
        {
            return Rennolor.Sdk.Call<bool>("world", "WorldMap", "clearFog", position);
        }
    }

    /// <summary>
    /// Travel across the map.
    /// </summary>
    public static class Travel
    {
        /// <summary>
        /// Whether travel is under way.
        /// </summary>
        public static bool Active
        {
            get { return Rennolor.Sdk.Get<bool>("world", "Travel", "active"); }
        }

        /// <summary>
        /// The travel position.
        /// </summary>
        public static Vector3 Position
        {
            get { return Rennolor.Sdk.Get<Vector3>("world", "Travel", "position"); }
        }

        /// <summary>
        /// Whether travel can start.
        /// </summary>
        public static double? CanStart()
        {
            // The answer is a nullable double, not a bool, so handle null before reading it.
            return Rennolor.Sdk.Call<double?>("world", "Travel", "canStart");
        }
    }

    /// <summary>
    /// Debug shapes drawn in the world, by id.
    /// </summary>
    public static class Gizmos
    {
        /// <summary>
        /// Add or replace a shape.
        /// </summary>
        public static void Set(object id, object primitive, object style = null)
        {
            // id is the key that SetTransform and Remove take. Setting an id that is already in
            // use replaces that shape.
            Rennolor.Sdk.Call("world", "Gizmos", "set", id, primitive, Rennolor.Sdk.Optional(style));
        }

        /// <summary>
        /// Move a shape.
        /// </summary>
        public static bool SetTransform(object id, object position, object rotation)
        {
            // position and rotation are both required.
            return Rennolor.Sdk.Call<bool>("world", "Gizmos", "setTransform", id, position, rotation);
        }

        /// <summary>
        /// Remove a shape.
        /// </summary>
        public static bool Remove(object id)
        {
            return Rennolor.Sdk.Call<bool>("world", "Gizmos", "remove", id);
        }

        /// <summary>
        /// Remove every shape.
        /// </summary>
        public static void Clear()
        {
            Rennolor.Sdk.Call("world", "Gizmos", "clear");
        }
    }

    /// <summary>
    /// Rendering a view of the world.
    /// </summary>
    public static class Render
    {
        /// <summary>
        /// Render a view.
        /// </summary>
        public static Task<JsValue> View(object options = null)
        {
            // The rendered view arrives only when the task completes.
            return Rennolor.Sdk.Call<Task<JsValue>>("world", "Render", "view", Rennolor.Sdk.Optional(options));
        }
    }

    /// <summary>
    /// Sound in the world.
    /// </summary>
    public static class Audio
    {
        /// <summary>
        /// Play a sound trigger at a position.
        /// </summary>
        public static bool PlayAt(object trigger, object position, object options = null)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "playAt", trigger, position, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Play a sound trigger from an entity.
        /// </summary>
        public static bool PlayFrom(object trigger, object entity, object options = null)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "playFrom", trigger, entity, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// The sound triggers, optionally by prefix.
        /// </summary>
        public static string[] List(object prefix = null)
        {
            return Rennolor.Sdk.Call<string[]>("world", "Audio", "list", Rennolor.Sdk.Optional(prefix));
        }

        /// <summary>
        /// Play a sound trigger.
        /// </summary>
        public static bool Play(object trigger)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "play", trigger);
        }

        /// <summary>
        /// Play a sound file from an entity.
        /// </summary>
        public static bool PlayFile(object @file, object entityId, object purpose = null)
        {
            // The @ marks file as a plain identifier, because file is a contextual keyword in C#.
            // purpose is optional.
            return Rennolor.Sdk.Call<bool>("world", "Audio", "playFile", @file, entityId, Rennolor.Sdk.Optional(purpose));
        }

        /// <summary>
        /// Stop a sound trigger on an entity.
        /// </summary>
        public static bool StopFrom(object trigger, object entityId)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "stopFrom", trigger, entityId);
        }

        /// <summary>
        /// Stop every sound of an entity.
        /// </summary>
        public static bool SilenceEntity(object entityId)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "silenceEntity", entityId);
        }

        /// <summary>
        /// Set a sound parameter on an entity.
        /// </summary>
        public static bool SetSoundParameter(object entityId, object parameter, object value)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "setSoundParameter", entityId, parameter, value);
        }

        /// <summary>
        /// Set a sound switch on an entity.
        /// </summary>
        public static bool SetSoundSwitch(object entityId, object switchName, object state)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "setSoundSwitch", entityId, switchName, state);
        }

        /// <summary>
        /// Loop a sound trigger at a position. Returns the loop's id.
        /// </summary>
        public static double LoopAt(object trigger, object position)
        {
            // The returned loop id is a double; keep it to pass to StopLoop.
            return Rennolor.Sdk.Call<double>("world", "Audio", "loopAt", trigger, position);
        }

        /// <summary>
        /// Stop a loop.
        /// </summary>
        public static bool StopLoop(object loop)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "stopLoop", loop);
        }

        /// <summary>
        /// Whether a sound trigger exists.
        /// </summary>
        public static bool TriggerExists(object trigger)
        {
            return Rennolor.Sdk.Call<bool>("world", "Audio", "triggerExists", trigger);
        }
    }
}
