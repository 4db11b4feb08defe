/*
 * Declares the enumerations that the protocol carries as message fields, each marked with
 * protobuf-net attributes. ProtoContract gives the enum its schema name, and each ProtoEnum ties a
 * member to the number written on the wire. In every enum here, the C# numeric value equals the
 * ProtoEnum Value, so casting a member to int gives exactly what is serialized. The types hold no
 * logic or state. They only fix a shared numbering that both ends of a connection must agree on,
 * so renumbering a member or reusing a freed number changes how existing peers decode it.
 */
using ProtoBuf;
using ProtoBuf.Meta;


namespace protocol
{
  // ENUMERATORS
  
  
  [global::ProtoBuf.ProtoContract(Name=@"ActionError")]
  public enum ActionError
  {
    /// <summary>
    /// Result codes reported when a requested action is refused or fails. Protobuf writes an enum
    /// as a varint of its Value, and every value here is at most 94. Since varints below 128 fit
    /// one byte, each code costs a single payload byte, for example INVALID_NICKNAME as 0x03.
    /// Nothing is numbered 0, so a C# field of this type that was never assigned holds 0, which
    /// matches no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_LOGGED_IN", Value=1)]
    USER_NOT_LOGGED_IN = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTION_UNSUPPORTED", Value=2)]
    ACTION_UNSUPPORTED = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_NICKNAME", Value=3)]
    INVALID_NICKNAME = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_DEVICE_ID", Value=4)]
    INVALID_DEVICE_ID = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_LOGIN", Value=5)]
    DOUBLE_LOGIN = 5,
    /// <summary>
    /// Numbering jumps from DOUBLE_LOGIN at 5 to 7 here, so 6 has no member. Giving 6 to a new
    /// entry would make any peer that already sends 6 decode as that new entry.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BAD_CREDENTIALS", Value=7)]
    BAD_CREDENTIALS = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"MAP_NOT_JOINED", Value=8)]
    MAP_NOT_JOINED = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_JOIN_MAP", Value=9)]
    DOUBLE_JOIN_MAP = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_LIMIT_EXCEEDED", Value=10)]
    PLAYER_LIMIT_EXCEEDED = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_MOVE_FAILED", Value=11)]
    PLAYER_MOVE_FAILED = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"NONSUBSCRIBED_CHUNK", Value=12)]
    NONSUBSCRIBED_CHUNK = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"PUT_BLOCK_FAILED", Value=13)]
    PUT_BLOCK_FAILED = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"INTERNAL_SERVER", Value=14)]
    INTERNAL_SERVER = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_CHAT_MESSAGE", Value=15)]
    INVALID_CHAT_MESSAGE = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"SUBSCRIBED_CHUNKS_LIMIT_REACHED", Value=16)]
    SUBSCRIBED_CHUNKS_LIMIT_REACHED = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_HAND_ITEM_CHANGE", Value=17)]
    INVALID_HAND_ITEM_CHANGE = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_LOGOUT_ON_MAP", Value=18)]
    CANT_LOGOUT_ON_MAP = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"UNSUBSCRIBE_FROM_CURRENT_CHUNK", Value=19)]
    UNSUBSCRIBE_FROM_CURRENT_CHUNK = 19,
    /// <summary>
    /// The MOVE_STEP_EXCEEDED through MOVE_SPEED_EXCEEDED codes are separate numbers, 20 to 23. A
    /// peer that branches on one of them receives no information about the others, because the enum
    /// carries no flags.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MOVE_STEP_EXCEEDED", Value=20)]
    MOVE_STEP_EXCEEDED = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_MOVE_TIME", Value=21)]
    INVALID_MOVE_TIME = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_PLAYER_POSITION", Value=22)]
    INVALID_PLAYER_POSITION = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"MOVE_SPEED_EXCEEDED", Value=23)]
    MOVE_SPEED_EXCEEDED = 23,
    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_LIMIT_REACHED", Value=24)]
    PURCHASE_LIMIT_REACHED = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"BANNED_USER", Value=25)]
    BANNED_USER = 25,
    [global::ProtoBuf.ProtoEnum(Name=@"PERMANENTLY_BANNED_USER", Value=26)]
    PERMANENTLY_BANNED_USER = 26,
    [global::ProtoBuf.ProtoEnum(Name=@"BAD_WORD", Value=27)]
    BAD_WORD = 27,
    [global::ProtoBuf.ProtoEnum(Name=@"SPAWN_ZONE_RESTRICTION", Value=28)]
    SPAWN_ZONE_RESTRICTION = 28,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_BLOCK_INDEX", Value=29)]
    INVALID_BLOCK_INDEX = 29,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_BLOCK_TYPE", Value=30)]
    INVALID_BLOCK_TYPE = 30,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_BLOCK_DATA", Value=31)]
    INVALID_BLOCK_DATA = 31,
    [global::ProtoBuf.ProtoEnum(Name=@"PUT_BLOCK_DISTANCE_EXCEEDED", Value=32)]
    PUT_BLOCK_DISTANCE_EXCEEDED = 32,
    [global::ProtoBuf.ProtoEnum(Name=@"BASEMENT_NOT_SPECIFIED", Value=33)]
    BASEMENT_NOT_SPECIFIED = 33,
    [global::ProtoBuf.ProtoEnum(Name=@"ILLEGAL_BLOCK_POSITION", Value=34)]
    ILLEGAL_BLOCK_POSITION = 34,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_BASEMENT", Value=35)]
    INVALID_BASEMENT = 35,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_PLACEMENT", Value=36)]
    INVALID_PLACEMENT = 36,
    [global::ProtoBuf.ProtoEnum(Name=@"IMMUTABLE_BLOCK", Value=37)]
    IMMUTABLE_BLOCK = 37,
    [global::ProtoBuf.ProtoEnum(Name=@"IMMUTABLE_BLOCK_POSITION", Value=38)]
    IMMUTABLE_BLOCK_POSITION = 38,
    [global::ProtoBuf.ProtoEnum(Name=@"INSUFFICIENT_FUNDS", Value=39)]
    INSUFFICIENT_FUNDS = 39,
    [global::ProtoBuf.ProtoEnum(Name=@"PRIVATE_CHUNK_RESTRICTION", Value=40)]
    PRIVATE_CHUNK_RESTRICTION = 40,
    /// <summary>
    /// Value 41 is skipped between PRIVATE_CHUNK_RESTRICTION at 40 and this entry at 42. It is
    /// therefore another unassigned number, in the same position as 6.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DUPLICATE_TRANSACTION", Value=42)]
    DUPLICATE_TRANSACTION = 42,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_FOUND", Value=43)]
    USER_NOT_FOUND = 43,
    [global::ProtoBuf.ProtoEnum(Name=@"DB_TRANSACTION_FAILED", Value=44)]
    DB_TRANSACTION_FAILED = 44,
    [global::ProtoBuf.ProtoEnum(Name=@"ILLEGAL_COINS_VALUE", Value=45)]
    ILLEGAL_COINS_VALUE = 45,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_TRANSACTION_ID", Value=46)]
    INVALID_TRANSACTION_ID = 46,
    [global::ProtoBuf.ProtoEnum(Name=@"FORBIDDEN_RENT_ZONE", Value=47)]
    FORBIDDEN_RENT_ZONE = 47,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_REMOTE_SERVICE_RESPONSE", Value=48)]
    INVALID_REMOTE_SERVICE_RESPONSE = 48,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_PURCHASE_RECEIPT", Value=49)]
    INVALID_PURCHASE_RECEIPT = 49,
    /// <summary>
    /// The sequence goes from 49 straight to 51, leaving 50 without a member. Code that loops from
    /// 1 to the highest value and casts each int would meet 6, 41, 50 and 65 as values with no
    /// name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_REQUEST", Value=51)]
    INVALID_REQUEST = 51,
    [global::ProtoBuf.ProtoEnum(Name=@"CONNECTION_ERROR", Value=52)]
    CONNECTION_ERROR = 52,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_USER", Value=53)]
    UNKNOWN_USER = 53,
    [global::ProtoBuf.ProtoEnum(Name=@"UNUSABLE_BLOCK_USED", Value=54)]
    UNUSABLE_BLOCK_USED = 54,
    [global::ProtoBuf.ProtoEnum(Name=@"NEIGHBOUR_CHUNK_NOT_LOADED", Value=55)]
    NEIGHBOUR_CHUNK_NOT_LOADED = 55,
    /// <summary>
    /// PROTOCOL_SETUP_REQUIRED and DOUBLE_PROTOCOL_SETUP are distinct codes, 56 and 57. A receiver
    /// can tell a missing setup step apart from a repeated one by the number alone.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PROTOCOL_SETUP_REQUIRED", Value=56)]
    PROTOCOL_SETUP_REQUIRED = 56,
    [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_PROTOCOL_SETUP", Value=57)]
    DOUBLE_PROTOCOL_SETUP = 57,
    [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_REQUIRED", Value=58)]
    UPDATE_REQUIRED = 58,
    [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK_REMOTE", Value=59)]
    FACEBOOK_REMOTE = 59,
    [global::ProtoBuf.ProtoEnum(Name=@"NEIGHBOUR_NOT_ON_MAP", Value=60)]
    NEIGHBOUR_NOT_ON_MAP = 60,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_TELEPORT_POSITION", Value=61)]
    INVALID_TELEPORT_POSITION = 61,
    [global::ProtoBuf.ProtoEnum(Name=@"REMOTE_SERVICE_UNAVAILABLE", Value=62)]
    REMOTE_SERVICE_UNAVAILABLE = 62,
    [global::ProtoBuf.ProtoEnum(Name=@"TOO_MANY_REQUESTS", Value=63)]
    TOO_MANY_REQUESTS = 63,
    [global::ProtoBuf.ProtoEnum(Name=@"ENTITY_NOT_FOUND", Value=64)]
    ENTITY_NOT_FOUND = 64,
    /// <summary>
    /// The list jumps from ENTITY_NOT_FOUND at 64 to 66 here, so 65 is unassigned. It is the last
    /// gap in this enum, and from 66 the values run contiguously up to 94.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CRAFTING_FAILED", Value=66)]
    CRAFTING_FAILED = 66,
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_INVENTORY_ITEMS", Value=67)]
    NOT_ENOUGH_INVENTORY_ITEMS = 67,
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_INVENTORY_SPACE", Value=68)]
    NOT_ENOUGH_INVENTORY_SPACE = 68,
    [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_CONSTRAINT_VIOLATION", Value=69)]
    INVENTORY_CONSTRAINT_VIOLATION = 69,
    [global::ProtoBuf.ProtoEnum(Name=@"HIT_DISTANCE_EXCEEDED", Value=70)]
    HIT_DISTANCE_EXCEEDED = 70,
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_VITAL_STATUS", Value=71)]
    INVALID_VITAL_STATUS = 71,
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_LEAVE_MAP_IN_BATTLE", Value=72)]
    CANT_LEAVE_MAP_IN_BATTLE = 72,
    [global::ProtoBuf.ProtoEnum(Name=@"PORTAL_IS_UNAVAILABLE", Value=73)]
    PORTAL_IS_UNAVAILABLE = 73,
    [global::ProtoBuf.ProtoEnum(Name=@"FIGHTING_IS_NOT_ALLOWED", Value=74)]
    FIGHTING_IS_NOT_ALLOWED = 74,
    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_RECIPT_CANCELLED_OR_REFUND", Value=75)]
    PURCHASE_RECIPT_CANCELLED_OR_REFUND = 75,
    [global::ProtoBuf.ProtoEnum(Name=@"DUPLICATE_NICKNAME", Value=76)]
    DUPLICATE_NICKNAME = 76,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_STACK_VALIDATION_FAILED", Value=77)]
    ITEM_STACK_VALIDATION_FAILED = 77,
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_READY_FOR_CHUNK_ACTIONS", Value=78)]
    NOT_READY_FOR_CHUNK_ACTIONS = 78,
    [global::ProtoBuf.ProtoEnum(Name=@"OUTDATED_USER_INFO", Value=79)]
    OUTDATED_USER_INFO = 79,
    [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_LIMIT_REACHED", Value=80)]
    ACCOUNT_LIMIT_REACHED = 80,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_STANDARD_SKIN_ID", Value=81)]
    UNKNOWN_STANDARD_SKIN_ID = 81,
    [global::ProtoBuf.ProtoEnum(Name=@"SKIN_NOT_PURCHASED", Value=82)]
    SKIN_NOT_PURCHASED = 82,
    [global::ProtoBuf.ProtoEnum(Name=@"CHUNK_TITLE_TOO_LONG", Value=83)]
    CHUNK_TITLE_TOO_LONG = 83,
    [global::ProtoBuf.ProtoEnum(Name=@"IS_NOT_CHUNK_RENTER", Value=84)]
    IS_NOT_CHUNK_RENTER = 84,
    [global::ProtoBuf.ProtoEnum(Name=@"APPLY_ITEM_TO_BLOCK_FAILED", Value=85)]
    APPLY_ITEM_TO_BLOCK_FAILED = 85,
    [global::ProtoBuf.ProtoEnum(Name=@"DUPLICATE_TASK_REWARDING", Value=86)]
    DUPLICATE_TASK_REWARDING = 86,
    /// <summary>
    /// UNKNOWN_ERROR1 to UNKNOWN_ERROR8 take the contiguous range 87 to 94. UNKNOWN_ERROR8 at 94 is
    /// the largest value in this enum and still encodes in one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR1", Value=87)]
    UNKNOWN_ERROR1 = 87,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR2", Value=88)]
    UNKNOWN_ERROR2 = 88,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR3", Value=89)]
    UNKNOWN_ERROR3 = 89,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR4", Value=90)]
    UNKNOWN_ERROR4 = 90,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR5", Value=91)]
    UNKNOWN_ERROR5 = 91,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR6", Value=92)]
    UNKNOWN_ERROR6 = 92,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR7", Value=93)]
    UNKNOWN_ERROR7 = 93,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERROR8", Value=94)]
    UNKNOWN_ERROR8 = 94
  }

  /// <summary>
  /// Categories of exchange, numbered contiguously from 1 to 8 with no zero member. Because
  /// default(ExchangeType) is 0, a field that was never set reads as a value outside this list
  /// rather than as REMOVE_ADS.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ExchangeType")]
  public enum ExchangeType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"REMOVE_ADS", Value=1)]
    REMOVE_ADS = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"SKIN_PACK", Value=2)]
    SKIN_PACK = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SKIN", Value=3)]
    SKIN = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM", Value=4)]
    ITEM = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_PACK", Value=5)]
    ITEM_PACK = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_EXCHANGE1", Value=6)]
    UNKNOWN_EXCHANGE1 = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_EXCHANGE2", Value=7)]
    UNKNOWN_EXCHANGE2 = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_EXCHANGE3", Value=8)]
    UNKNOWN_EXCHANGE3 = 8
  }
  
  /// <summary>
  /// Gesture numbering starts at 0, unlike most enums in this namespace. As a result,
  /// default(HandGesture) is START_DIGGING. An unassigned C# field of this type is
  /// indistinguishable from an explicit START_DIGGING, and nothing here marks "no gesture".
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HandGesture")]
  public enum HandGesture
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"START_DIGGING", Value=0)]
    START_DIGGING = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"FINISH_DIGGING", Value=1)]
    FINISH_DIGGING = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ONE_TIME_SHAKE", Value=2)]
    ONE_TIME_SHAKE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_ITEM", Value=3)]
    CHANGE_ITEM = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"START_AIMING", Value=4)]
    START_AIMING = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"STOP_AIMING", Value=5)]
    STOP_AIMING = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"EAT", Value=6)]
    EAT = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_HAND_GESTURE1", Value=7)]
    UNKNOWN_HAND_GESTURE1 = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_HAND_GESTURE2", Value=8)]
    UNKNOWN_HAND_GESTURE2 = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_HAND_GESTURE3", Value=9)]
    UNKNOWN_HAND_GESTURE3 = 9
  }
  
  /// <summary>
  /// Values run 1 to 5, then jump to 10 for CHEST, 11 for FURNACE and 12 for BREWING_STAND. Numbers
  /// 6 to 9 have no member, so a new entry placed in that range would not collide with existing
  /// values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pBlockEntityType")]
  public enum pBlockEntityType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BLOCK_ENTITY1", Value=1)]
    UNKNOWN_BLOCK_ENTITY1 = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BLOCK_ENTITY2", Value=2)]
    UNKNOWN_BLOCK_ENTITY2 = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BLOCK_ENTITY3", Value=3)]
    UNKNOWN_BLOCK_ENTITY3 = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BLOCK_ENTITY4", Value=4)]
    UNKNOWN_BLOCK_ENTITY4 = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BLOCK_ENTITY5", Value=5)]
    UNKNOWN_BLOCK_ENTITY5 = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"CHEST", Value=10)]
    CHEST = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"FURNACE", Value=11)]
    FURNACE = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"BREWING_STAND", Value=12)]
    BREWING_STAND = 12
  }
  
  /// <summary>
  /// Bonus kinds are numbered contiguously from 1 to 8, and 0 names no member.
  /// FACEBOOK_REGISTRATION at 2 is a separate value from pCredentialsType.FACEBOOK, even though the
  /// names overlap.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pBonusType")]
  public enum pBonusType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"REGULAR", Value=1)]
    REGULAR = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK_REGISTRATION", Value=2)]
    FACEBOOK_REGISTRATION = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_SUGGESTION", Value=3)]
    FRIEND_SUGGESTION = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_UPDATE", Value=4)]
    CLIENT_UPDATE = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BONUS_TYPE1", Value=5)]
    UNKNOWN_BONUS_TYPE1 = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BONUS_TYPE2", Value=6)]
    UNKNOWN_BONUS_TYPE2 = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BONUS_TYPE3", Value=7)]
    UNKNOWN_BONUS_TYPE3 = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BONUS_TYPE4", Value=8)]
    UNKNOWN_BONUS_TYPE4 = 8
  }
  
  /// <summary>
  /// Recipe categories take 1 to 9 without gaps. An unset C# field holds 0 and falls outside every
  /// category, so code that switches over this type sees 0 only through a default branch.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pCraftingRecipeCategory")]
  public enum pCraftingRecipeCategory
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"BLOCK", Value=1)]
    BLOCK = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"TOOL", Value=2)]
    TOOL = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ARMOR", Value=3)]
    ARMOR = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"FOOD", Value=4)]
    FOOD = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER", Value=5)]
    OTHER = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_CRAFTING_RECIPE_CATEGORY1", Value=6)]
    UNKNOWN_CRAFTING_RECIPE_CATEGORY1 = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_CRAFTING_RECIPE_CATEGORY2", Value=7)]
    UNKNOWN_CRAFTING_RECIPE_CATEGORY2 = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_CRAFTING_RECIPE_CATEGORY3", Value=8)]
    UNKNOWN_CRAFTING_RECIPE_CATEGORY3 = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_CRAFTING_RECIPE_CATEGORY4", Value=9)]
    UNKNOWN_CRAFTING_RECIPE_CATEGORY4 = 9
  }
  
  /// <summary>
  /// This enum has exactly two members, GUEST as 1 and FACEBOOK as 2. Any other number received for
  /// this type, including 0, corresponds to neither kind of credentials.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pCredentialsType")]
  public enum pCredentialsType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=1)]
    GUEST = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=2)]
    FACEBOOK = 2
  }
  
  /// <summary>
  /// Damage causes start at 0, so default(pDamageType) is CACTUS. A field never assigned in C#
  /// therefore reads as cactus damage. The values continue without gaps up to UNKNOWN_DAMAGE4 at
  /// 16, still a one-byte varint.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pDamageType")]
  public enum pDamageType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CACTUS", Value=0)]
    CACTUS = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"DROWN", Value=1)]
    DROWN = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"FALL", Value=2)]
    FALL = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"FIRE", Value=3)]
    FIRE = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"HIT", Value=4)]
    HIT = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"WALLED", Value=5)]
    WALLED = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"LAVA", Value=6)]
    LAVA = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"POISONED", Value=7)]
    POISONED = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"POTION", Value=8)]
    POTION = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"STARVE", Value=9)]
    STARVE = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"SUICIDE", Value=10)]
    SUICIDE = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOT", Value=11)]
    SHOT = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"EXPLOSION", Value=12)]
    EXPLOSION = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_DAMAGE1", Value=13)]
    UNKNOWN_DAMAGE1 = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_DAMAGE2", Value=14)]
    UNKNOWN_DAMAGE2 = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_DAMAGE3", Value=15)]
    UNKNOWN_DAMAGE3 = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_DAMAGE4", Value=16)]
    UNKNOWN_DAMAGE4 = 16
  }
  
  /// <summary>
  /// The four directions are numbered 1 to 4 in the order north, west, south, east. Each step from
  /// one value to the next therefore turns a quarter counterclockwise on a compass, and 0 names no
  /// direction.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pDirection")]
  public enum pDirection
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"NORTH", Value=1)]
    NORTH = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"WEST", Value=2)]
    WEST = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SOUTH", Value=3)]
    SOUTH = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"EAST", Value=4)]
    EAST = 4
  }
  
  /// <summary>
  /// Map entity kinds take 1 to 25 with no gaps, so a cast from any int in that range yields a
  /// named member. Member names across all enums in this namespace are distinct, which matters for
  /// the schema. In .proto syntax, enum value names share the enclosing package scope, so reusing a
  /// name such as ITEM in two enums would clash there even though C# accepts it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"pMapEntityType")]
  public enum pMapEntityType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_ENTITY", Value=1)]
    ITEM_ENTITY = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PIG", Value=2)]
    PIG = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SHEEP", Value=3)]
    SHEEP = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"COW", Value=4)]
    COW = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ZOMBIE", Value=5)]
    ZOMBIE = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"SPIDER", Value=6)]
    SPIDER = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ARROW", Value=7)]
    ARROW = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"CREEPER", Value=8)]
    CREEPER = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"CHICKEN", Value=9)]
    CHICKEN = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"SNOWBALL", Value=10)]
    SNOWBALL = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"RABBIT", Value=11)]
    RABBIT = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"SLIME", Value=12)]
    SLIME = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"PRIMED_TNT", Value=13)]
    PRIMED_TNT = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"SKELETON", Value=14)]
    SKELETON = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"SPLASH_POTION", Value=15)]
    SPLASH_POTION = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"EGG", Value=16)]
    EGG = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"LIGHTNING", Value=17)]
    LIGHTNING = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"FALLING_BLOCK", Value=18)]
    FALLING_BLOCK = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"WITCH", Value=19)]
    WITCH = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"OCELOT", Value=20)]
    OCELOT = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"WOLF", Value=21)]
    WOLF = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_MAP_ENTITY3", Value=22)]
    UNKNOWN_MAP_ENTITY3 = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_MAP_ENTITY4", Value=23)]
    UNKNOWN_MAP_ENTITY4 = 23,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_MAP_ENTITY5", Value=24)]
    UNKNOWN_MAP_ENTITY5 = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_MAP_ENTITY6", Value=25)]
    UNKNOWN_MAP_ENTITY6 = 25
  }
}
#pragma warning restore 1591, 0612, 3021, 8981
