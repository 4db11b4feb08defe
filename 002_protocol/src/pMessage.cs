/*
 * Defines the frame envelope as a protobuf-net contract: a required Type value in field 1 and one
 * nullable property per payload class, with the Action classes at 2 to 53 and the Event classes at
 * 129 to 211. A frame is built by setting type and the matching property. A reader uses type to
 * choose which property to read, and any property whose field was absent stays null. The setters
 * are plain assignments, so nothing here keeps type and the filled property in step. Field numbers
 * the class does not map are kept in the extension object through IExtensible.
 */
namespace protocol
{
  /// <summary>
  /// One frame on the wire: the kind in field 1 and the payload of that kind in the field
  /// with the same number. The client writes one payload per frame.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pMessage")]
  public class pMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves type at 0, a value Type has no member for, and leaves every payload slot null, so a
    /// frame built from it names no kind until type is assigned.
    /// </summary>
    public pMessage() {}

    /// <summary>
    /// Inside pMessage, Type means the nested enum below, not System.Type. Any int cast to Type
    /// fits here, so values Type does not name, such as 1, 191 or 202, can still be held.
    /// </summary>
    private Type _type;
    /// <summary>
    /// IsRequired makes protobuf-net emit this field even for 0. It goes out as key 8 (field 1
    /// shifted left three bits, wire type 0) followed by a varint. Kinds 2 to 53 fit in one byte
    /// and 129 to 211 need two, because each varint byte holds seven bits. An action frame
    /// therefore spends two bytes on its kind and an event frame three.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Type type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_MOVE_ACTION. Like every payload slot it starts null, and
    /// protobuf-net skips a null member on write, so an unset slot costs no bytes. Slots sharing
    /// this stem sit at 129 and 151.
    /// </summary>
    private pPlayerMoveAction _player_move_action = null;
    /// <summary>
    /// A nested payload is written as key, then a length varint, then the body. Here the key is 2 ×
    /// 8 + 2 = 18, where wire type 2 marks a length-delimited value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_move_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveAction player_move_action
    {
      get { return _player_move_action; }
      set { _player_move_action = value; }
    }
    /// <summary>
    /// Read when type is PUT_BLOCK_ACTION. Slots with the same stem are 130 (put_block_event) and
    /// 150 (put_block_failed_event).
    /// </summary>
    private pPutBlockAction _put_block_action = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"put_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockAction put_block_action
    {
      get { return _put_block_action; }
      set { _put_block_action = value; }
    }
    /// <summary>
    /// Read when type is SUBSCRIBE_CHUNKS_ACTION. The failure slot with this stem is 147, and
    /// pMapRejoinedEvent in field 186 also carries a list named subscribed_chunks.
    /// </summary>
    private pSubscribeChunksAction _subscribe_chunks_action = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subscribe_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSubscribeChunksAction subscribe_chunks_action
    {
      get { return _subscribe_chunks_action; }
      set { _subscribe_chunks_action = value; }
    }
    /// <summary>
    /// Read when type is LOGIN_ACTION. The login_succeeded_event and login_failed_event slots are
    /// 134 and 135.
    /// </summary>
    private pLoginAction _login_action = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"login_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginAction login_action
    {
      get { return _login_action; }
      set { _login_action = value; }
    }
    /// <summary>
    /// Read when type is SETUP_PROTOCOL_ACTION. The succeeded and failed slots with this stem are
    /// 132 and 133.
    /// </summary>
    private pSetupProtocolAction _setup_protocol_action = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"setup_protocol_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolAction setup_protocol_action
    {
      get { return _setup_protocol_action; }
      set { _setup_protocol_action = value; }
    }
    /// <summary>
    /// Read when type is JOIN_MAP_ACTION. Type.joinmapevent is another name for the same 7, and the
    /// join_map success and failure slots are 136 and 137.
    /// </summary>
    private pJoinMapAction _join_map_action = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"join_map_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapAction join_map_action
    {
      get { return _join_map_action; }
      set { _join_map_action = value; }
    }
    /// <summary>
    /// Read when type is UNSUBSCRIBE_CHUNKS_ACTION. Its failure slot is 175, well apart from the
    /// subscribe failure at 147.
    /// </summary>
    private pUnsubscribeChunksAction _unsubscribe_chunks_action = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unsubscribe_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUnsubscribeChunksAction unsubscribe_chunks_action
    {
      get { return _unsubscribe_chunks_action; }
      set { _unsubscribe_chunks_action = value; }
    }
    /// <summary>
    /// Read when type is LEAVE_MAP_ACTION, which Type also spells leavemapevent (9). Slots 157
    /// (map_left_event) and 209 (leave_map_failed_event) share part of the name.
    /// </summary>
    private pLeaveMapAction _leave_map_action = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"leave_map_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLeaveMapAction leave_map_action
    {
      get { return _leave_map_action; }
      set { _leave_map_action = value; }
    }
    /// <summary>
    /// Read when type is HAND_ACTION. The hand_event slot is 139 and hand_action_failed_event is
    /// 148.
    /// </summary>
    private pHandAction _hand_action = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hand_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandAction hand_action
    {
      get { return _hand_action; }
      set { _hand_action = value; }
    }
    /// <summary>
    /// Read when type is PING_ACTION. The ping_event slot is 142, which Type also names Ping_Type.
    /// </summary>
    private pPingAction _ping_action = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ping_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPingAction ping_action
    {
      get { return _ping_action; }
      set { _ping_action = value; }
    }
    /// <summary>
    /// Read when type is REGISTER_ACTION. The register_succeeded_event and register_failed_event
    /// slots are 143 and 144.
    /// </summary>
    private pRegisterAction _register_action = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"register_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterAction register_action
    {
      get { return _register_action; }
      set { _register_action = value; }
    }
    /// <summary>
    /// Read when type is CHAT_ACTION. The chat_event slot is 145 and chat_failed_event is 146;
    /// friend chat uses separate numbers, 52 and 184.
    /// </summary>
    private pChatAction _chat_action = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"chat_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatAction chat_action
    {
      get { return _chat_action; }
      set { _chat_action = value; }
    }
    /// <summary>
    /// Read when type is LOGOUT_ACTION. The logout_succeeded_event slot is 152, and
    /// remote_logout_event follows at 153.
    /// </summary>
    private pLogoutAction _logout_action = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"logout_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLogoutAction logout_action
    {
      get { return _logout_action; }
      set { _logout_action = value; }
    }
    /// <summary>
    /// Read when type is RESTORE_USER_SESSION_ACTION. Field 15 is the last whose key fits in one
    /// byte: 15 × 8 + 2 = 122, which is below 128.
    /// </summary>
    private pRestoreUserSessionAction _restore_user_session_action = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"restore_user_session_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionAction restore_user_session_action
    {
      get { return _restore_user_session_action; }
      set { _restore_user_session_action = value; }
    }
    /// <summary>
    /// Read when type is RENT_CHUNKS_ACTION (alias rentchunksevent). From here on, keys take two
    /// bytes: 16 × 8 + 2 = 130, which exceeds the seven bits of a single varint byte.
    /// </summary>
    private pRentChunksAction _rent_chunks_action = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rent_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksAction rent_chunks_action
    {
      get { return _rent_chunks_action; }
      set { _rent_chunks_action = value; }
    }
    /// <summary>
    /// Read when type is UPDATE_HOTBAR_ACTION. No event slot in this class shares the stem.
    /// </summary>
    private pUpdateHotbarAction _update_hotbar_action = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"update_hotbar_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUpdateHotbarAction update_hotbar_action
    {
      get { return _update_hotbar_action; }
      set { _update_hotbar_action = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_SKIN_ACTION. The change_skin_succeeded_event and
    /// change_skin_failed_event slots are 163 and 164.
    /// </summary>
    private pChangeSkinAction _change_skin_action = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"change_skin_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinAction change_skin_action
    {
      get { return _change_skin_action; }
      set { _change_skin_action = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_NICKNAME_ACTION, also named changenicknameevent (19). The nickname
    /// result slots are 165 and 166, with nickname_corrected_event at 177.
    /// </summary>
    private pChangeNicknameAction _change_nickname_action = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"change_nickname_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameAction change_nickname_action
    {
      get { return _change_nickname_action; }
      set { _change_nickname_action = value; }
    }
    /// <summary>
    /// Read when type is USE_BLOCK_ACTION. Only one slot shares the stem: the failure slot at 167.
    /// </summary>
    private pUseBlockAction _use_block_action = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"use_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUseBlockAction use_block_action
    {
      get { return _use_block_action; }
      set { _use_block_action = value; }
    }
    /// <summary>
    /// Read when type is TELEPORT_ACTION, which Type also names FRIEND_TELEPORT (21). The teleport
    /// result slots are 168 and 169.
    /// </summary>
    private pTeleportAction _teleport_action = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"teleport_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportAction teleport_action
    {
      get { return _teleport_action; }
      set { _teleport_action = value; }
    }
    /// <summary>
    /// Read when type is CLEANUP_RENTED_CHUNKS_ACTION (alias cleanuprentedchunksevent). The result
    /// slots are 172 and 173.
    /// </summary>
    private pCleanupRentedChunksAction _cleanup_rented_chunks_action = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cleanup_rented_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksAction cleanup_rented_chunks_action
    {
      get { return _cleanup_rented_chunks_action; }
      set { _cleanup_rented_chunks_action = value; }
    }
    /// <summary>
    /// Read when type is DISCONNECT_ACTION. No event slot carries this stem.
    /// </summary>
    private pDisconnectAction _disconnect_action = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"disconnect_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pDisconnectAction disconnect_action
    {
      get { return _disconnect_action; }
      set { _disconnect_action = value; }
    }
    /// <summary>
    /// Read when type is OPEN_BLOCK_ENTITY_ACTION. The block_entity_opened_event slot is 187 and
    /// open_block_entity_failed_event is 189.
    /// </summary>
    private pOpenBlockEntityAction _open_block_entity_action = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"open_block_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pOpenBlockEntityAction open_block_entity_action
    {
      get { return _open_block_entity_action; }
      set { _open_block_entity_action = value; }
    }
    /// <summary>
    /// Read when type is CLOSE_BLOCK_ENTITY_ACTION. The block_entity_closed_event slot is 190, the
    /// number just before the unused 191.
    /// </summary>
    private pCloseBlockEntityAction _close_block_entity_action = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"close_block_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCloseBlockEntityAction close_block_entity_action
    {
      get { return _close_block_entity_action; }
      set { _close_block_entity_action = value; }
    }
    /// <summary>
    /// Read when type is MOVE_INVENTORY_ITEM_ACTION. Its failure slot is 210, and
    /// inventory_updated_event sits at 188.
    /// </summary>
    private pMoveInventoryItemAction _move_inventory_item_action = null;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"move_inventory_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMoveInventoryItemAction move_inventory_item_action
    {
      get { return _move_inventory_item_action; }
      set { _move_inventory_item_action = value; }
    }
    /// <summary>
    /// Read when type is PICK_ITEM_ACTION. The pick_item_failed_event slot is 198.
    /// </summary>
    private pPickItemAction _pick_item_action = null;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"pick_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPickItemAction pick_item_action
    {
      get { return _pick_item_action; }
      set { _pick_item_action = value; }
    }
    /// <summary>
    /// Read when type is DROP_ITEM_ACTION. No slot here has the same stem.
    /// </summary>
    private pDropItemAction _drop_item_action = null;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"drop_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pDropItemAction drop_item_action
    {
      get { return _drop_item_action; }
      set { _drop_item_action = value; }
    }
    /// <summary>
    /// Read when type is CRAFT_ITEM_ACTION (alias craftevent). The result slots use a different
    /// stem: crafting_succeeded_event is 201 and crafting_failed_event is 205, with 202 between
    /// them unused.
    /// </summary>
    private pCraftItemAction _craft_item_action = null;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"craft_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftItemAction craft_item_action
    {
      get { return _craft_item_action; }
      set { _craft_item_action = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_ARMOR_ACTION. No event slot in this class matches the stem.
    /// </summary>
    private pChangeArmorAction _change_armor_action = null;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"change_armor_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeArmorAction change_armor_action
    {
      get { return _change_armor_action; }
      set { _change_armor_action = value; }
    }
    /// <summary>
    /// Read when type is REWARD_TASK_ACTION, also named RewardedActivity (31). The
    /// reward_task_succeeded_event slot is 176.
    /// </summary>
    private pRewardTaskAction _reward_task_action = null;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"reward_task_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRewardTaskAction reward_task_action
    {
      get { return _reward_task_action; }
      set { _reward_task_action = value; }
    }
    /// <summary>
    /// Read when type is HIT_ENTITY_ACTION. No slot in the event range carries this stem.
    /// </summary>
    private pHitEntityAction _hit_entity_action = null;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"hit_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHitEntityAction hit_entity_action
    {
      get { return _hit_entity_action; }
      set { _hit_entity_action = value; }
    }
    /// <summary>
    /// Read when type is RESPAWN_ACTION. No event slot shares the stem.
    /// </summary>
    private pRespawnAction _respawn_action = null;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"respawn_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRespawnAction respawn_action
    {
      get { return _respawn_action; }
      set { _respawn_action = value; }
    }
    /// <summary>
    /// Read when type is FALL_DOWN_ACTION. No event slot shares the stem.
    /// </summary>
    private pFallDownAction _fall_down_action = null;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"fall_down_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFallDownAction fall_down_action
    {
      get { return _fall_down_action; }
      set { _fall_down_action = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_ACTIVATED_ACTION. The contract name here is camelCase, unlike its
    /// neighbours, but protobuf binary carries only the number 35, so the name affects schema text
    /// and not the bytes sent.
    /// </summary>
    private pPlayerActivatedAction _playerActivatedAction = null;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"playerActivatedAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerActivatedAction playerActivatedAction
    {
      get { return _playerActivatedAction; }
      set { _playerActivatedAction = value; }
    }
    /// <summary>
    /// Read when type is GET_PORTAL_STATUS_ACTION. The portal_status_event slot is 199.
    /// </summary>
    private pGetPortalStatusAction _get_portal_status_action = null;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"get_portal_status_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pGetPortalStatusAction get_portal_status_action
    {
      get { return _get_portal_status_action; }
      set { _get_portal_status_action = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_TEST_ACTION. The player_test_event slot is 200.
    /// </summary>
    private pPlayerTestAction _player_test_action = null;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"player_test_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerTestAction player_test_action
    {
      get { return _player_test_action; }
      set { _player_test_action = value; }
    }
    /// <summary>
    /// Read when type is GOOGLE_PLAY_PURCHASE_ACTION. Fields 38 to 40 have no result slots with
    /// their own stems; the purchase_* slots are 161 and 162.
    /// </summary>
    private pGooglePlayPurchaseAction _google_play_purchase_action = null;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"google_play_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pGooglePlayPurchaseAction google_play_purchase_action
    {
      get { return _google_play_purchase_action; }
      set { _google_play_purchase_action = value; }
    }
    /// <summary>
    /// Read when type is APP_STORE_PURCHASE_ACTION.
    /// </summary>
    private pAppStorePurchaseAction _app_store_purchase_action = null;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"app_store_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pAppStorePurchaseAction app_store_purchase_action
    {
      get { return _app_store_purchase_action; }
      set { _app_store_purchase_action = value; }
    }
    /// <summary>
    /// Read when type is AMAZON_PURCHASE_ACTION.
    /// </summary>
    private pAmazonPurchaseAction _amazon_purchase_action = null;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"amazon_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pAmazonPurchaseAction amazon_purchase_action
    {
      get { return _amazon_purchase_action; }
      set { _amazon_purchase_action = value; }
    }
    /// <summary>
    /// Read when type is EXCHANGE_ACTION. The exchange_succeeded_event and exchange_failed_event
    /// slots are 203 and 204.
    /// </summary>
    private pExchangeAction _exchange_action = null;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"exchange_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeAction exchange_action
    {
      get { return _exchange_action; }
      set { _exchange_action = value; }
    }
    /// <summary>
    /// Read when type is SUICIDE_ACTION. No slot here shares the stem.
    /// </summary>
    private pSuicideAction _suicide_action = null;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"suicide_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSuicideAction suicide_action
    {
      get { return _suicide_action; }
      set { _suicide_action = value; }
    }
    /// <summary>
    /// Read when type is SET_CHUNK_TITLE_ACTION. The result slots are 206 and 207, and both have
    /// *_Type aliases in Type.
    /// </summary>
    private pSetChunkTitleAction _set_chunk_title_action = null;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"set_chunk_title_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleAction set_chunk_title_action
    {
      get { return _set_chunk_title_action; }
      set { _set_chunk_title_action = value; }
    }
    /// <summary>
    /// Read when type is APPLY_ITEM_TO_BLOCK_ACTION. No event slot shares the stem.
    /// </summary>
    private pApplyItemToBlockAction _apply_item_to_block_action = null;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"apply_item_to_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pApplyItemToBlockAction apply_item_to_block_action
    {
      get { return _apply_item_to_block_action; }
      set { _apply_item_to_block_action = value; }
    }
    /// <summary>
    /// Read when type is APPLY_ITEM_TO_ENTITY_ACTION. No event slot shares the stem.
    /// </summary>
    private pApplyItemToEntityAction _apply_item_to_entity_action = null;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"apply_item_to_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pApplyItemToEntityAction apply_item_to_entity_action
    {
      get { return _apply_item_to_entity_action; }
      set { _apply_item_to_entity_action = value; }
    }
    /// <summary>
    /// Read when type is CONSUME_HAND_ITEM_ACTION.
    /// </summary>
    private pConsumeHandItemAction _consume_hand_item_action = null;
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"consume_hand_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pConsumeHandItemAction consume_hand_item_action
    {
      get { return _consume_hand_item_action; }
      set { _consume_hand_item_action = value; }
    }
    /// <summary>
    /// Read when type is SHOOT_ACTION.
    /// </summary>
    private pShootAction _shoot_action = null;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"shoot_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pShootAction shoot_action
    {
      get { return _shoot_action; }
      set { _shoot_action = value; }
    }
    /// <summary>
    /// Read when type is FIND_USER_ACTION, which Type also names FIND_USER (48). The
    /// find_user_succeeded_event slot is 178.
    /// </summary>
    private pFindUserAction _find_user_action = null;
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"find_user_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFindUserAction find_user_action
    {
      get { return _find_user_action; }
      set { _find_user_action = value; }
    }
    /// <summary>
    /// Read when type is FRIENDSHIP_REQUEST_ACTION (alias ADD_FRIEND, 49). The
    /// friendship_request_event slot is 179.
    /// </summary>
    private pFriendshipRequestAction _friendship_request_action = null;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"friendship_request_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendshipRequestAction friendship_request_action
    {
      get { return _friendship_request_action; }
      set { _friendship_request_action = value; }
    }
    /// <summary>
    /// Read when type is FRIENDSHIP_REPLY_ACTION (alias APPROVE_FRIEND, 50). The
    /// friendship_reply_event slot is 180.
    /// </summary>
    private pFriendshipReplyAction _friendship_reply_action = null;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"friendship_reply_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendshipReplyAction friendship_reply_action
    {
      get { return _friendship_reply_action; }
      set { _friendship_reply_action = value; }
    }
    /// <summary>
    /// Read when type is CANCEL_FRIENDSHIP_ACTION (alias REMOVE_FRIEND, 51). The event slot with a
    /// related name is friendship_cancelled_event at 181.
    /// </summary>
    private pCancelFriendshipAction _cancel_friendship_action = null;
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"cancel_friendship_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCancelFriendshipAction cancel_friendship_action
    {
      get { return _cancel_friendship_action; }
      set { _cancel_friendship_action = value; }
    }
    /// <summary>
    /// Read when type is FRIEND_CHAT_ACTION (alias FRIEND_MSG, 52). The friend_chat_event slot is
    /// 184.
    /// </summary>
    private pFriendChatAction _friend_chat_action = null;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"friend_chat_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendChatAction friend_chat_action
    {
      get { return _friend_chat_action; }
      set { _friend_chat_action = value; }
    }
    /// <summary>
    /// Read when type is MOVE_PRIVATE_CHEST_ITEM_ACTION. At 53 this is the highest action number,
    /// and its key 53 × 8 + 2 = 426 takes two bytes. The private_chest_updated_event slot is 185.
    /// </summary>
    private pMovePrivateChestItemAction _move_private_chest_item_action = null;
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"move_private_chest_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMovePrivateChestItemAction move_private_chest_item_action
    {
      get { return _move_private_chest_item_action; }
      set { _move_private_chest_item_action = value; }
    }
    /// <summary>
    /// First event slot, read when type is PLAYER_MOVE_EVENT. Numbers 54 to 128 have no member
    /// here. The key 129 × 8 + 2 = 1034 takes two bytes, the same size as any key up to field 2047.
    /// </summary>
    private pPlayerMoveEvent _player_move_event = null;
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"player_move_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveEvent player_move_event
    {
      get { return _player_move_event; }
      set { _player_move_event = value; }
    }
    /// <summary>
    /// Read when type is PUT_BLOCK_EVENT. PutBlock_Type in Type carries the same value, 130.
    /// </summary>
    private pPutBlockEvent _put_block_event = null;
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"put_block_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockEvent put_block_event
    {
      get { return _put_block_event; }
      set { _put_block_event = value; }
    }
    /// <summary>
    /// Read when type is CHUNK_DATA_EVENT. A nested payload costs key, length and body: a 200-byte
    /// body here takes 2 + 2 + 200 = 204 bytes, because a length of 200 is at least 128 and needs a
    /// two-byte varint.
    /// </summary>
    private pChunkDataEvent _chunk_data_event = null;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"chunk_data_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkDataEvent chunk_data_event
    {
      get { return _chunk_data_event; }
      set { _chunk_data_event = value; }
    }
    /// <summary>
    /// Read when type is SETUP_PROTOCOL_SUCCEEDED_EVENT. The failed counterpart follows at 133.
    /// </summary>
    private pSetupProtocolSucceededEvent _setup_protocol_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"setup_protocol_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolSucceededEvent setup_protocol_succeeded_event
    {
      get { return _setup_protocol_succeeded_event; }
      set { _setup_protocol_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is SETUP_PROTOCOL_FAILED_EVENT. The setup action itself is at 6.
    /// </summary>
    private pSetupProtocolFailedEvent _setup_protocol_failed_event = null;
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"setup_protocol_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolFailedEvent setup_protocol_failed_event
    {
      get { return _setup_protocol_failed_event; }
      set { _setup_protocol_failed_event = value; }
    }
    /// <summary>
    /// Read when type is LOGIN_SUCCEEDED_EVENT. The offset 134 − 5 = 129 differs from put_block's
    /// 130 − 3 = 127, so an event number must be looked up, not computed from its action.
    /// </summary>
    private pLoginSucceededEvent _login_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"login_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginSucceededEvent login_succeeded_event
    {
      get { return _login_succeeded_event; }
      set { _login_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is LOGIN_FAILED_EVENT.
    /// </summary>
    private pLoginFailedEvent _login_failed_event = null;
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"login_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginFailedEvent login_failed_event
    {
      get { return _login_failed_event; }
      set { _login_failed_event = value; }
    }
    /// <summary>
    /// Read when type is JOIN_MAP_SUCCEEDED_EVENT. Neither 136 nor 137 has a *_Type alias, unlike
    /// the login pair just before.
    /// </summary>
    private pJoinMapSucceededEvent _join_map_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"join_map_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapSucceededEvent join_map_succeeded_event
    {
      get { return _join_map_succeeded_event; }
      set { _join_map_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is JOIN_MAP_FAILED_EVENT.
    /// </summary>
    private pJoinMapFailedEvent _join_map_failed_event = null;
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"join_map_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapFailedEvent join_map_failed_event
    {
      get { return _join_map_failed_event; }
      set { _join_map_failed_event = value; }
    }
    /// <summary>
    /// Read when type is ACTION_FAILED_EVENT. Its name ties it to no single action, unlike the
    /// *_failed_event slots.
    /// </summary>
    private pActionFailedEvent _action_failed_event = null;
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"action_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pActionFailedEvent action_failed_event
    {
      get { return _action_failed_event; }
      set { _action_failed_event = value; }
    }
    /// <summary>
    /// Read when type is HAND_EVENT. The action at 10 and the failure slot at 148 share the stem.
    /// </summary>
    private pHandEvent _hand_event = null;
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"hand_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandEvent hand_event
    {
      get { return _hand_event; }
      set { _hand_event = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_UPDATED_EVENT. The player_info_updated_event slot at 194 is a
    /// separate kind with its own payload class.
    /// </summary>
    private pPlayerUpdatedEvent _player_updated_event = null;
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"player_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerUpdatedEvent player_updated_event
    {
      get { return _player_updated_event; }
      set { _player_updated_event = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_REMOVED_EVENT. The map_entity_removed_event slot at 192 is a
    /// different kind.
    /// </summary>
    private pPlayerRemovedEvent _player_removed_event = null;
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"player_removed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerRemovedEvent player_removed_event
    {
      get { return _player_removed_event; }
      set { _player_removed_event = value; }
    }
    /// <summary>
    /// Read when type is PING_EVENT. The outgoing ping uses 11.
    /// </summary>
    private pPingEvent _ping_event = null;
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"ping_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPingEvent ping_event
    {
      get { return _ping_event; }
      set { _ping_event = value; }
    }
    /// <summary>
    /// Read when type is REGISTER_SUCCEEDED_EVENT.
    /// </summary>
    private pRegisterSucceededEvent _register_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"register_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterSucceededEvent register_succeeded_event
    {
      get { return _register_succeeded_event; }
      set { _register_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is REGISTER_FAILED_EVENT.
    /// </summary>
    private pRegisterFailedEvent _register_failed_event = null;
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"register_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterFailedEvent register_failed_event
    {
      get { return _register_failed_event; }
      set { _register_failed_event = value; }
    }
    /// <summary>
    /// Read when type is CHAT_EVENT, which is also Type.Chat_Type.
    /// </summary>
    private pChatEvent _chat_event = null;
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"chat_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatEvent chat_event
    {
      get { return _chat_event; }
      set { _chat_event = value; }
    }
    /// <summary>
    /// Read when type is CHAT_FAILED_EVENT.
    /// </summary>
    private pChatFailedEvent _chat_failed_event = null;
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"chat_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatFailedEvent chat_failed_event
    {
      get { return _chat_failed_event; }
      set { _chat_failed_event = value; }
    }
    /// <summary>
    /// Read when type is SUBSCRIBE_CHUNKS_FAILED_EVENT. No success slot for subscribing exists in
    /// this class.
    /// </summary>
    private pSubscribeChunksFailedEvent _subscribe_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"subscribe_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSubscribeChunksFailedEvent subscribe_chunks_failed_event
    {
      get { return _subscribe_chunks_failed_event; }
      set { _subscribe_chunks_failed_event = value; }
    }
    /// <summary>
    /// Read when type is HAND_ACTION_FAILED_EVENT.
    /// </summary>
    private pHandActionFailedEvent _hand_action_failed_event = null;
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"hand_action_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandActionFailedEvent hand_action_failed_event
    {
      get { return _hand_action_failed_event; }
      set { _hand_action_failed_event = value; }
    }
    /// <summary>
    /// Read when type is POSITION_CHANGED_EVENT. No action field shares this stem.
    /// </summary>
    private pPositionChangedEvent _position_changed_event = null;
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"position_changed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPositionChangedEvent position_changed_event
    {
      get { return _position_changed_event; }
      set { _position_changed_event = value; }
    }
    /// <summary>
    /// Read when type is PUT_BLOCK_FAILED_EVENT.
    /// </summary>
    private pPutBlockFailedEvent _put_block_failed_event = null;
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"put_block_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockFailedEvent put_block_failed_event
    {
      get { return _put_block_failed_event; }
      set { _put_block_failed_event = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_MOVE_FAILED_EVENT.
    /// </summary>
    private pPlayerMoveFailedEvent _player_move_failed_event = null;
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"player_move_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveFailedEvent player_move_failed_event
    {
      get { return _player_move_failed_event; }
      set { _player_move_failed_event = value; }
    }
    /// <summary>
    /// Read when type is LOGOUT_SUCCEEDED_EVENT.
    /// </summary>
    private pLogoutSucceededEvent _logout_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"logout_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLogoutSucceededEvent logout_succeeded_event
    {
      get { return _logout_succeeded_event; }
      set { _logout_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is REMOTE_LOGOUT_EVENT. No action field shares this stem.
    /// </summary>
    private pRemoteLogoutEvent _remote_logout_event = null;
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"remote_logout_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRemoteLogoutEvent remote_logout_event
    {
      get { return _remote_logout_event; }
      set { _remote_logout_event = value; }
    }
    /// <summary>
    /// Read when type is RESTORE_USER_SESSION_SUCCEEDED_EVENT.
    /// </summary>
    private pRestoreUserSessionSucceededEvent _restore_user_session_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"restore_user_session_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionSucceededEvent restore_user_session_succeeded_event
    {
      get { return _restore_user_session_succeeded_event; }
      set { _restore_user_session_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is RESTORE_USER_SESSION_FAILED_EVENT.
    /// </summary>
    private pRestoreUserSessionFailedEvent _restore_user_session_failed_event = null;
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"restore_user_session_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionFailedEvent restore_user_session_failed_event
    {
      get { return _restore_user_session_failed_event; }
      set { _restore_user_session_failed_event = value; }
    }
    /// <summary>
    /// Read when type is USER_ACCOUNT_UPDATED_EVENT. Type has a member with this property's exact
    /// name, holding the number 156.
    /// </summary>
    private pUserAccountUpdatedEvent _user_account_updated_event = null;
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"user_account_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUserAccountUpdatedEvent user_account_updated_event
    {
      get { return _user_account_updated_event; }
      set { _user_account_updated_event = value; }
    }
    /// <summary>
    /// Read when type is MAP_LEFT_EVENT. The leave action is at 9 and its failure slot at 209.
    /// </summary>
    private pMapLeftEvent _map_left_event = null;
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"map_left_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapLeftEvent map_left_event
    {
      get { return _map_left_event; }
      set { _map_left_event = value; }
    }
    /// <summary>
    /// Read when type is RENT_CHUNKS_SUCCEEDED_EVENT.
    /// </summary>
    private pRentChunksSucceededEvent _rent_chunks_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"rent_chunks_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksSucceededEvent rent_chunks_succeeded_event
    {
      get { return _rent_chunks_succeeded_event; }
      set { _rent_chunks_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is RENT_CHUNKS_FAILED_EVENT.
    /// </summary>
    private pRentChunksFailedEvent _rent_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"rent_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksFailedEvent rent_chunks_failed_event
    {
      get { return _rent_chunks_failed_event; }
      set { _rent_chunks_failed_event = value; }
    }
    /// <summary>
    /// Read when type is NOTIFICATION_MESSAGE_EVENT. No action field shares this stem.
    /// </summary>
    private pNotificationMessageEvent _notification_message_event = null;
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"notification_message_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNotificationMessageEvent notification_message_event
    {
      get { return _notification_message_event; }
      set { _notification_message_event = value; }
    }
    /// <summary>
    /// Read when type is PURCHASE_SUCCEEDED_EVENT.
    /// </summary>
    private pPurchaseSucceededEvent _purchase_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"purchase_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPurchaseSucceededEvent purchase_succeeded_event
    {
      get { return _purchase_succeeded_event; }
      set { _purchase_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is PURCHASE_FAILED_EVENT.
    /// </summary>
    private pPurchaseFailedEvent _purchase_failed_event = null;
    [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"purchase_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPurchaseFailedEvent purchase_failed_event
    {
      get { return _purchase_failed_event; }
      set { _purchase_failed_event = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_SKIN_SUCCEEDED_EVENT. Neither skin result slot has a *_Type alias.
    /// </summary>
    private pChangeSkinSucceededEvent _change_skin_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"change_skin_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinSucceededEvent change_skin_succeeded_event
    {
      get { return _change_skin_succeeded_event; }
      set { _change_skin_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_SKIN_FAILED_EVENT.
    /// </summary>
    private pChangeSkinFailedEvent _change_skin_failed_event = null;
    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"change_skin_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinFailedEvent change_skin_failed_event
    {
      get { return _change_skin_failed_event; }
      set { _change_skin_failed_event = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_NICKNAME_SUCCEEDED_EVENT.
    /// </summary>
    private pChangeNicknameSucceededEvent _change_nickname_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"change_nickname_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameSucceededEvent change_nickname_succeeded_event
    {
      get { return _change_nickname_succeeded_event; }
      set { _change_nickname_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is CHANGE_NICKNAME_FAILED_EVENT.
    /// </summary>
    private pChangeNicknameFailedEvent _change_nickname_failed_event = null;
    [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"change_nickname_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameFailedEvent change_nickname_failed_event
    {
      get { return _change_nickname_failed_event; }
      set { _change_nickname_failed_event = value; }
    }
    /// <summary>
    /// Read when type is USE_BLOCK_FAILED_EVENT.
    /// </summary>
    private pUseBlockFailedEvent _use_block_failed_event = null;
    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"use_block_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUseBlockFailedEvent use_block_failed_event
    {
      get { return _use_block_failed_event; }
      set { _use_block_failed_event = value; }
    }
    /// <summary>
    /// Read when type is TELEPORT_SUCCEEDED_EVENT.
    /// </summary>
    private pTeleportSucceededEvent _teleport_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"teleport_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportSucceededEvent teleport_succeeded_event
    {
      get { return _teleport_succeeded_event; }
      set { _teleport_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is TELEPORT_FAILED_EVENT.
    /// </summary>
    private pTeleportFailedEvent _teleport_failed_event = null;
    [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"teleport_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportFailedEvent teleport_failed_event
    {
      get { return _teleport_failed_event; }
      set { _teleport_failed_event = value; }
    }
    /// <summary>
    /// Read when type is UPDATE_TICK_EVENT. pMapRejoinedEvent also carries a tick of its own, in
    /// its field 4.
    /// </summary>
    private pUpdateTickEvent _update_tick_event = null;
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"update_tick_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUpdateTickEvent update_tick_event
    {
      get { return _update_tick_event; }
      set { _update_tick_event = value; }
    }
    /// <summary>
    /// Read when type is PRODUCTS_UPDATED_EVENT.
    /// </summary>
    private pProductsUpdatedEvent _products_updated_event = null;
    [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"products_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pProductsUpdatedEvent products_updated_event
    {
      get { return _products_updated_event; }
      set { _products_updated_event = value; }
    }
    /// <summary>
    /// Read when type is CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT.
    /// </summary>
    private pCleanupRentedChunksSucceededEvent _cleanup_rented_chunks_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"cleanup_rented_chunks_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksSucceededEvent cleanup_rented_chunks_succeeded_event
    {
      get { return _cleanup_rented_chunks_succeeded_event; }
      set { _cleanup_rented_chunks_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is CLEANUP_RENTED_CHUNKS_FAILED_EVENT.
    /// </summary>
    private pCleanupRentedChunksFailedEvent _cleanup_rented_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"cleanup_rented_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksFailedEvent cleanup_rented_chunks_failed_event
    {
      get { return _cleanup_rented_chunks_failed_event; }
      set { _cleanup_rented_chunks_failed_event = value; }
    }
    /// <summary>
    /// Read when type is EXPLOSION_EVENT. No action field shares this stem.
    /// </summary>
    private pExplosionEvent _explosion_event = null;
    [global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"explosion_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExplosionEvent explosion_event
    {
      get { return _explosion_event; }
      set { _explosion_event = value; }
    }
    /// <summary>
    /// Read when type is UNSUBSCRIBE_CHUNKS_FAILED_EVENT.
    /// </summary>
    private pUnsubscribeChunksFailedEvent _unsubscribe_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"unsubscribe_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUnsubscribeChunksFailedEvent unsubscribe_chunks_failed_event
    {
      get { return _unsubscribe_chunks_failed_event; }
      set { _unsubscribe_chunks_failed_event = value; }
    }
    /// <summary>
    /// Read when type is REWARD_TASK_SUCCEEDED_EVENT. No reward failure slot exists.
    /// </summary>
    private pRewardTaskSucceededEvent _reward_task_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"reward_task_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRewardTaskSucceededEvent reward_task_succeeded_event
    {
      get { return _reward_task_succeeded_event; }
      set { _reward_task_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is NICKNAME_CORRECTED_EVENT.
    /// </summary>
    private pNicknameCorrectedEvent _nickname_corrected_event = null;
    [global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"nickname_corrected_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNicknameCorrectedEvent nickname_corrected_event
    {
      get { return _nickname_corrected_event; }
      set { _nickname_corrected_event = value; }
    }
    /// <summary>
    /// Read when type is FIND_USER_SUCCEEDED_EVENT. No find-user failure slot exists.
    /// </summary>
    private pFindUserSucceededEvent _find_user_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"find_user_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFindUserSucceededEvent find_user_succeeded_event
    {
      get { return _find_user_succeeded_event; }
      set { _find_user_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is FRIENDSHIP_REQUEST_EVENT.
    /// </summary>
    private pFriendshipRequestEvent _friendship_request_event = null;
    [global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"friendship_request_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendshipRequestEvent friendship_request_event
    {
      get { return _friendship_request_event; }
      set { _friendship_request_event = value; }
    }
    /// <summary>
    /// Read when type is FRIENDSHIP_REPLY_EVENT.
    /// </summary>
    private pFriendshipReplyEvent _friendship_reply_event = null;
    [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"friendship_reply_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendshipReplyEvent friendship_reply_event
    {
      get { return _friendship_reply_event; }
      set { _friendship_reply_event = value; }
    }
    /// <summary>
    /// Read when type is FRIENDSHIP_CANCELLED_EVENT.
    /// </summary>
    private pFriendshipCancelledEvent _friendship_cancelled_event = null;
    [global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"friendship_cancelled_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendshipCancelledEvent friendship_cancelled_event
    {
      get { return _friendship_cancelled_event; }
      set { _friendship_cancelled_event = value; }
    }
    /// <summary>
    /// Read when type is FRIEND_UPDATED_EVENT.
    /// </summary>
    private pFriendUpdatedEvent _friend_updated_event = null;
    [global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"friend_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendUpdatedEvent friend_updated_event
    {
      get { return _friend_updated_event; }
      set { _friend_updated_event = value; }
    }
    /// <summary>
    /// Read when type is FRIEND_LIST_EVENT.
    /// </summary>
    private pFriendListEvent _friend_list_event = null;
    [global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"friend_list_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendListEvent friend_list_event
    {
      get { return _friend_list_event; }
      set { _friend_list_event = value; }
    }
    /// <summary>
    /// Read when type is FRIEND_CHAT_EVENT.
    /// </summary>
    private pFriendChatEvent _friend_chat_event = null;
    [global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"friend_chat_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFriendChatEvent friend_chat_event
    {
      get { return _friend_chat_event; }
      set { _friend_chat_event = value; }
    }
    /// <summary>
    /// Read when type is PRIVATE_CHEST_UPDATED_EVENT.
    /// </summary>
    private pPrivateChestUpdatedEvent _private_chest_updated_event = null;
    [global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"private_chest_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPrivateChestUpdatedEvent private_chest_updated_event
    {
      get { return _private_chest_updated_event; }
      set { _private_chest_updated_event = value; }
    }
    /// <summary>
    /// Read when type is MAP_REJOINED_EVENT. The payload is pMapRejoinedEvent, with a chunk list,
    /// an optional player info and a required tick.
    /// </summary>
    private pMapRejoinedEvent _map_rejoined_event = null;
    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"map_rejoined_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapRejoinedEvent map_rejoined_event
    {
      get { return _map_rejoined_event; }
      set { _map_rejoined_event = value; }
    }
    /// <summary>
    /// Read when type is BLOCK_ENTITY_OPENED_EVENT.
    /// </summary>
    private pBlockEntityOpenedEvent _block_entity_opened_event = null;
    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"block_entity_opened_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityOpenedEvent block_entity_opened_event
    {
      get { return _block_entity_opened_event; }
      set { _block_entity_opened_event = value; }
    }
    /// <summary>
    /// Read when type is INVENTORY_UPDATED_EVENT.
    /// </summary>
    private pInventoryUpdatedEvent _inventory_updated_event = null;
    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"inventory_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pInventoryUpdatedEvent inventory_updated_event
    {
      get { return _inventory_updated_event; }
      set { _inventory_updated_event = value; }
    }
    /// <summary>
    /// Read when type is OPEN_BLOCK_ENTITY_FAILED_EVENT.
    /// </summary>
    private pOpenBlockEntityFailedEvent _open_block_entity_failed_event = null;
    [global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"open_block_entity_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pOpenBlockEntityFailedEvent open_block_entity_failed_event
    {
      get { return _open_block_entity_failed_event; }
      set { _open_block_entity_failed_event = value; }
    }
    /// <summary>
    /// Read when type is BLOCK_ENTITY_CLOSED_EVENT. The next property is at 192.
    /// </summary>
    private pBlockEntityClosedEvent _block_entity_closed_event = null;
    [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"block_entity_closed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityClosedEvent block_entity_closed_event
    {
      get { return _block_entity_closed_event; }
      set { _block_entity_closed_event = value; }
    }
    /// <summary>
    /// Read when type is MAP_ENTITY_REMOVED_EVENT. Neither this class nor Type uses 191, so a frame
    /// carrying field 191 keeps that body only in the extension object.
    /// </summary>
    private pMapEntityRemovedEvent _map_entity_removed_event = null;
    [global::ProtoBuf.ProtoMember(192, IsRequired = false, Name=@"map_entity_removed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapEntityRemovedEvent map_entity_removed_event
    {
      get { return _map_entity_removed_event; }
      set { _map_entity_removed_event = value; }
    }
    /// <summary>
    /// Read when type is MAP_ENTITY_UPDATED_EVENT.
    /// </summary>
    private pMapEntityUpdatedEvent _map_entity_updated_event = null;
    [global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"map_entity_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapEntityUpdatedEvent map_entity_updated_event
    {
      get { return _map_entity_updated_event; }
      set { _map_entity_updated_event = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_INFO_UPDATED_EVENT. pMapRejoinedEvent also carries a pPlayerInfo,
    /// in its field 3.
    /// </summary>
    private pPlayerInfoUpdatedEvent _player_info_updated_event = null;
    [global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"player_info_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerInfoUpdatedEvent player_info_updated_event
    {
      get { return _player_info_updated_event; }
      set { _player_info_updated_event = value; }
    }
    /// <summary>
    /// Read when type is ENTITY_DAMAGED_EVENT.
    /// </summary>
    private pEntityDamagedEvent _entity_damaged_event = null;
    [global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"entity_damaged_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pEntityDamagedEvent entity_damaged_event
    {
      get { return _entity_damaged_event; }
      set { _entity_damaged_event = value; }
    }
    /// <summary>
    /// Read when type is WEATHER_UPDATED_EVENT. Type.weather_updated_event shares this property's
    /// name but holds the number 196, not the payload.
    /// </summary>
    private pWeatherUpdatedEvent _weather_updated_event = null;
    [global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"weather_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pWeatherUpdatedEvent weather_updated_event
    {
      get { return _weather_updated_event; }
      set { _weather_updated_event = value; }
    }
    /// <summary>
    /// Read when type is BLOCK_ENTITY_UPDATED_EVENT.
    /// </summary>
    private pBlockEntityUpdatedEvent _block_entity_updated_event = null;
    [global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"block_entity_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityUpdatedEvent block_entity_updated_event
    {
      get { return _block_entity_updated_event; }
      set { _block_entity_updated_event = value; }
    }
    /// <summary>
    /// Read when type is PICK_ITEM_FAILED_EVENT.
    /// </summary>
    private pPickItemFailedEvent _pick_item_failed_event = null;
    [global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"pick_item_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPickItemFailedEvent pick_item_failed_event
    {
      get { return _pick_item_failed_event; }
      set { _pick_item_failed_event = value; }
    }
    /// <summary>
    /// Read when type is PORTAL_STATUS_EVENT, the counterpart by name of the action at 36.
    /// </summary>
    private pPortalStatusEvent _portal_status_event = null;
    [global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"portal_status_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPortalStatusEvent portal_status_event
    {
      get { return _portal_status_event; }
      set { _portal_status_event = value; }
    }
    /// <summary>
    /// Read when type is PLAYER_TEST_EVENT.
    /// </summary>
    private pPlayerTestEvent _player_test_event = null;
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"player_test_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerTestEvent player_test_event
    {
      get { return _player_test_event; }
      set { _player_test_event = value; }
    }
    /// <summary>
    /// Read when type is CRAFTING_SUCCEEDED_EVENT. The next property is at 203, not 202.
    /// </summary>
    private pCraftingSucceededEvent _crafting_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"crafting_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftingSucceededEvent crafting_succeeded_event
    {
      get { return _crafting_succeeded_event; }
      set { _crafting_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is EXCHANGE_SUCCEEDED_EVENT.
    /// </summary>
    private pExchangeSucceededEvent _exchange_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"exchange_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeSucceededEvent exchange_succeeded_event
    {
      get { return _exchange_succeeded_event; }
      set { _exchange_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is EXCHANGE_FAILED_EVENT.
    /// </summary>
    private pExchangeFailedEvent _exchange_failed_event = null;
    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"exchange_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeFailedEvent exchange_failed_event
    {
      get { return _exchange_failed_event; }
      set { _exchange_failed_event = value; }
    }
    /// <summary>
    /// Read when type is CRAFTING_FAILED_EVENT. It sits four numbers after its success slot 201,
    /// past the exchange pair.
    /// </summary>
    private pCraftingFailedEvent _crafting_failed_event = null;
    [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"crafting_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftingFailedEvent crafting_failed_event
    {
      get { return _crafting_failed_event; }
      set { _crafting_failed_event = value; }
    }
    /// <summary>
    /// Read when type is SET_CHUNK_TITLE_SUCCEEDED_EVENT.
    /// </summary>
    private pSetChunkTitleSucceededEvent _set_chunk_title_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"set_chunk_title_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleSucceededEvent set_chunk_title_succeeded_event
    {
      get { return _set_chunk_title_succeeded_event; }
      set { _set_chunk_title_succeeded_event = value; }
    }
    /// <summary>
    /// Read when type is SET_CHUNK_TITLE_FAILED_EVENT.
    /// </summary>
    private pSetChunkTitleFailedEvent _set_chunk_title_failed_event = null;
    [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name=@"set_chunk_title_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleFailedEvent set_chunk_title_failed_event
    {
      get { return _set_chunk_title_failed_event; }
      set { _set_chunk_title_failed_event = value; }
    }
    /// <summary>
    /// Read when type is BONUS_GRANTED_EVENT. No action field shares this stem.
    /// </summary>
    private pBonusGrantedEvent _bonus_granted_event = null;
    [global::ProtoBuf.ProtoMember(208, IsRequired = false, Name=@"bonus_granted_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBonusGrantedEvent bonus_granted_event
    {
      get { return _bonus_granted_event; }
      set { _bonus_granted_event = value; }
    }
    /// <summary>
    /// Read when type is LEAVE_MAP_FAILED_EVENT.
    /// </summary>
    private pLeaveMapFailedEvent _leave_map_failed_event = null;
    [global::ProtoBuf.ProtoMember(209, IsRequired = false, Name=@"leave_map_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLeaveMapFailedEvent leave_map_failed_event
    {
      get { return _leave_map_failed_event; }
      set { _leave_map_failed_event = value; }
    }
    /// <summary>
    /// Read when type is MOVE_INVENTORY_ITEM_FAILED_EVENT.
    /// </summary>
    private pMoveInventoryItemFailedEvent _move_inventory_item_failed_event = null;
    [global::ProtoBuf.ProtoMember(210, IsRequired = false, Name=@"move_inventory_item_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMoveInventoryItemFailedEvent move_inventory_item_failed_event
    {
      get { return _move_inventory_item_failed_event; }
      set { _move_inventory_item_failed_event = value; }
    }
    /// <summary>
    /// Read when type is SPLASH_EVENT. This is the highest field, and its key 211 × 8 + 2 = 1690
    /// still fits in two bytes, as do all keys up to field 2047.
    /// </summary>
    private pSplashEvent _splash_event = null;
    [global::ProtoBuf.ProtoMember(211, IsRequired = false, Name=@"splash_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSplashEvent splash_event
    {
      get { return _splash_event; }
      set { _splash_event = value; }
    }
    /// <summary>
    /// Holds fields this class does not map, such as a body at 191 or 202, so they survive a read
    /// followed by a write. It stays null until protobuf-net asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface member, so it is reached only through an IExtensible reference.
    /// Extensible.GetExtensionObject creates the store on the first call when createIfMissing is
    /// true; otherwise it returns whatever is already held, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The kind of a message. Each value equals the field number of the payload it carries, and
    /// LorleTix accepts exactly these numbers (2 to 53, 129 to 211 without 191 and 202).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
      /// <summary>
      /// The lowest kind is 2. Field 1 is taken by type itself, so no payload can use 1, and 0 is
      /// unnamed too, which is why default(Type) matches no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_MOVE_ACTION", Value=2)]
      PLAYER_MOVE_ACTION = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"PUT_BLOCK_ACTION", Value=3)]
      PUT_BLOCK_ACTION = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"SUBSCRIBE_CHUNKS_ACTION", Value=4)]
      SUBSCRIBE_CHUNKS_ACTION = 4,

      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_ACTION", Value=5)]
      LOGIN_ACTION = 5,

      [global::ProtoBuf.ProtoEnum(Name=@"SETUP_PROTOCOL_ACTION", Value=6)]
      SETUP_PROTOCOL_ACTION = 6,

      [global::ProtoBuf.ProtoEnum(Name=@"JOIN_MAP_ACTION", Value=7)]
      JOIN_MAP_ACTION = 7,

      [global::ProtoBuf.ProtoEnum(Name=@"UNSUBSCRIBE_CHUNKS_ACTION", Value=8)]
      UNSUBSCRIBE_CHUNKS_ACTION = 8,

      [global::ProtoBuf.ProtoEnum(Name=@"LEAVE_MAP_ACTION", Value=9)]
      LEAVE_MAP_ACTION = 9,

      [global::ProtoBuf.ProtoEnum(Name=@"HAND_ACTION", Value=10)]
      HAND_ACTION = 10,

      [global::ProtoBuf.ProtoEnum(Name=@"PING_ACTION", Value=11)]
      PING_ACTION = 11,

      [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_ACTION", Value=12)]
      REGISTER_ACTION = 12,

      [global::ProtoBuf.ProtoEnum(Name=@"CHAT_ACTION", Value=13)]
      CHAT_ACTION = 13,

      [global::ProtoBuf.ProtoEnum(Name=@"LOGOUT_ACTION", Value=14)]
      LOGOUT_ACTION = 14,

      [global::ProtoBuf.ProtoEnum(Name=@"RESTORE_USER_SESSION_ACTION", Value=15)]
      RESTORE_USER_SESSION_ACTION = 15,

      [global::ProtoBuf.ProtoEnum(Name=@"RENT_CHUNKS_ACTION", Value=16)]
      RENT_CHUNKS_ACTION = 16,

      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_HOTBAR_ACTION", Value=17)]
      UPDATE_HOTBAR_ACTION = 17,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_SKIN_ACTION", Value=18)]
      CHANGE_SKIN_ACTION = 18,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_NICKNAME_ACTION", Value=19)]
      CHANGE_NICKNAME_ACTION = 19,

      [global::ProtoBuf.ProtoEnum(Name=@"USE_BLOCK_ACTION", Value=20)]
      USE_BLOCK_ACTION = 20,

      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_ACTION", Value=21)]
      TELEPORT_ACTION = 21,

      [global::ProtoBuf.ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_ACTION", Value=22)]
      CLEANUP_RENTED_CHUNKS_ACTION = 22,

      [global::ProtoBuf.ProtoEnum(Name=@"DISCONNECT_ACTION", Value=23)]
      DISCONNECT_ACTION = 23,

      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_BLOCK_ENTITY_ACTION", Value=24)]
      OPEN_BLOCK_ENTITY_ACTION = 24,

      [global::ProtoBuf.ProtoEnum(Name=@"CLOSE_BLOCK_ENTITY_ACTION", Value=25)]
      CLOSE_BLOCK_ENTITY_ACTION = 25,

      [global::ProtoBuf.ProtoEnum(Name=@"MOVE_INVENTORY_ITEM_ACTION", Value=26)]
      MOVE_INVENTORY_ITEM_ACTION = 26,

      [global::ProtoBuf.ProtoEnum(Name=@"PICK_ITEM_ACTION", Value=27)]
      PICK_ITEM_ACTION = 27,

      [global::ProtoBuf.ProtoEnum(Name=@"DROP_ITEM_ACTION", Value=28)]
      DROP_ITEM_ACTION = 28,

      [global::ProtoBuf.ProtoEnum(Name=@"CRAFT_ITEM_ACTION", Value=29)]
      CRAFT_ITEM_ACTION = 29,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_ARMOR_ACTION", Value=30)]
      CHANGE_ARMOR_ACTION = 30,

      [global::ProtoBuf.ProtoEnum(Name=@"REWARD_TASK_ACTION", Value=31)]
      REWARD_TASK_ACTION = 31,

      [global::ProtoBuf.ProtoEnum(Name=@"HIT_ENTITY_ACTION", Value=32)]
      HIT_ENTITY_ACTION = 32,

      [global::ProtoBuf.ProtoEnum(Name=@"RESPAWN_ACTION", Value=33)]
      RESPAWN_ACTION = 33,

      [global::ProtoBuf.ProtoEnum(Name=@"FALL_DOWN_ACTION", Value=34)]
      FALL_DOWN_ACTION = 34,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_ACTIVATED_ACTION", Value=35)]
      PLAYER_ACTIVATED_ACTION = 35,

      [global::ProtoBuf.ProtoEnum(Name=@"GET_PORTAL_STATUS_ACTION", Value=36)]
      GET_PORTAL_STATUS_ACTION = 36,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_TEST_ACTION", Value=37)]
      PLAYER_TEST_ACTION = 37,

      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAY_PURCHASE_ACTION", Value=38)]
      GOOGLE_PLAY_PURCHASE_ACTION = 38,

      [global::ProtoBuf.ProtoEnum(Name=@"APP_STORE_PURCHASE_ACTION", Value=39)]
      APP_STORE_PURCHASE_ACTION = 39,

      [global::ProtoBuf.ProtoEnum(Name=@"AMAZON_PURCHASE_ACTION", Value=40)]
      AMAZON_PURCHASE_ACTION = 40,

      [global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_ACTION", Value=41)]
      EXCHANGE_ACTION = 41,

      [global::ProtoBuf.ProtoEnum(Name=@"SUICIDE_ACTION", Value=42)]
      SUICIDE_ACTION = 42,

      [global::ProtoBuf.ProtoEnum(Name=@"SET_CHUNK_TITLE_ACTION", Value=43)]
      SET_CHUNK_TITLE_ACTION = 43,

      [global::ProtoBuf.ProtoEnum(Name=@"APPLY_ITEM_TO_BLOCK_ACTION", Value=44)]
      APPLY_ITEM_TO_BLOCK_ACTION = 44,

      [global::ProtoBuf.ProtoEnum(Name=@"APPLY_ITEM_TO_ENTITY_ACTION", Value=45)]
      APPLY_ITEM_TO_ENTITY_ACTION = 45,

      [global::ProtoBuf.ProtoEnum(Name=@"CONSUME_HAND_ITEM_ACTION", Value=46)]
      CONSUME_HAND_ITEM_ACTION = 46,

      [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_ACTION", Value=47)]
      SHOOT_ACTION = 47,

      [global::ProtoBuf.ProtoEnum(Name=@"FIND_USER_ACTION", Value=48)]
      FIND_USER_ACTION = 48,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIENDSHIP_REQUEST_ACTION", Value=49)]
      FRIENDSHIP_REQUEST_ACTION = 49,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIENDSHIP_REPLY_ACTION", Value=50)]
      FRIENDSHIP_REPLY_ACTION = 50,

      [global::ProtoBuf.ProtoEnum(Name=@"CANCEL_FRIENDSHIP_ACTION", Value=51)]
      CANCEL_FRIENDSHIP_ACTION = 51,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_CHAT_ACTION", Value=52)]
      FRIEND_CHAT_ACTION = 52,

      [global::ProtoBuf.ProtoEnum(Name=@"MOVE_PRIVATE_CHEST_ITEM_ACTION", Value=53)]
      MOVE_PRIVATE_CHEST_ITEM_ACTION = 53,

      /// <summary>
      /// Numbering jumps from 53 to 129, leaving values 54 to 128 unnamed. This is the first kind
      /// whose varint needs two bytes.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_MOVE_EVENT", Value=129)]
      PLAYER_MOVE_EVENT = 129,

      [global::ProtoBuf.ProtoEnum(Name=@"PUT_BLOCK_EVENT", Value=130)]
      PUT_BLOCK_EVENT = 130,

      [global::ProtoBuf.ProtoEnum(Name=@"CHUNK_DATA_EVENT", Value=131)]
      CHUNK_DATA_EVENT = 131,

      [global::ProtoBuf.ProtoEnum(Name=@"SETUP_PROTOCOL_SUCCEEDED_EVENT", Value=132)]
      SETUP_PROTOCOL_SUCCEEDED_EVENT = 132,

      [global::ProtoBuf.ProtoEnum(Name=@"SETUP_PROTOCOL_FAILED_EVENT", Value=133)]
      SETUP_PROTOCOL_FAILED_EVENT = 133,

      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SUCCEEDED_EVENT", Value=134)]
      LOGIN_SUCCEEDED_EVENT = 134,

      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_FAILED_EVENT", Value=135)]
      LOGIN_FAILED_EVENT = 135,

      [global::ProtoBuf.ProtoEnum(Name=@"JOIN_MAP_SUCCEEDED_EVENT", Value=136)]
      JOIN_MAP_SUCCEEDED_EVENT = 136,

      [global::ProtoBuf.ProtoEnum(Name=@"JOIN_MAP_FAILED_EVENT", Value=137)]
      JOIN_MAP_FAILED_EVENT = 137,

      [global::ProtoBuf.ProtoEnum(Name=@"ACTION_FAILED_EVENT", Value=138)]
      ACTION_FAILED_EVENT = 138,

      [global::ProtoBuf.ProtoEnum(Name=@"HAND_EVENT", Value=139)]
      HAND_EVENT = 139,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_UPDATED_EVENT", Value=140)]
      PLAYER_UPDATED_EVENT = 140,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_REMOVED_EVENT", Value=141)]
      PLAYER_REMOVED_EVENT = 141,

      [global::ProtoBuf.ProtoEnum(Name=@"PING_EVENT", Value=142)]
      PING_EVENT = 142,

      [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_SUCCEEDED_EVENT", Value=143)]
      REGISTER_SUCCEEDED_EVENT = 143,

      [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_FAILED_EVENT", Value=144)]
      REGISTER_FAILED_EVENT = 144,

      [global::ProtoBuf.ProtoEnum(Name=@"CHAT_EVENT", Value=145)]
      CHAT_EVENT = 145,

      [global::ProtoBuf.ProtoEnum(Name=@"CHAT_FAILED_EVENT", Value=146)]
      CHAT_FAILED_EVENT = 146,

      [global::ProtoBuf.ProtoEnum(Name=@"SUBSCRIBE_CHUNKS_FAILED_EVENT", Value=147)]
      SUBSCRIBE_CHUNKS_FAILED_EVENT = 147,

      [global::ProtoBuf.ProtoEnum(Name=@"HAND_ACTION_FAILED_EVENT", Value=148)]
      HAND_ACTION_FAILED_EVENT = 148,

      [global::ProtoBuf.ProtoEnum(Name=@"POSITION_CHANGED_EVENT", Value=149)]
      POSITION_CHANGED_EVENT = 149,

      [global::ProtoBuf.ProtoEnum(Name=@"PUT_BLOCK_FAILED_EVENT", Value=150)]
      PUT_BLOCK_FAILED_EVENT = 150,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_MOVE_FAILED_EVENT", Value=151)]
      PLAYER_MOVE_FAILED_EVENT = 151,

      [global::ProtoBuf.ProtoEnum(Name=@"LOGOUT_SUCCEEDED_EVENT", Value=152)]
      LOGOUT_SUCCEEDED_EVENT = 152,

      [global::ProtoBuf.ProtoEnum(Name=@"REMOTE_LOGOUT_EVENT", Value=153)]
      REMOTE_LOGOUT_EVENT = 153,

      [global::ProtoBuf.ProtoEnum(Name=@"RESTORE_USER_SESSION_SUCCEEDED_EVENT", Value=154)]
      RESTORE_USER_SESSION_SUCCEEDED_EVENT = 154,

      [global::ProtoBuf.ProtoEnum(Name=@"RESTORE_USER_SESSION_FAILED_EVENT", Value=155)]
      RESTORE_USER_SESSION_FAILED_EVENT = 155,

      [global::ProtoBuf.ProtoEnum(Name=@"USER_ACCOUNT_UPDATED_EVENT", Value=156)]
      USER_ACCOUNT_UPDATED_EVENT = 156,

      [global::ProtoBuf.ProtoEnum(Name=@"MAP_LEFT_EVENT", Value=157)]
      MAP_LEFT_EVENT = 157,

      [global::ProtoBuf.ProtoEnum(Name=@"RENT_CHUNKS_SUCCEEDED_EVENT", Value=158)]
      RENT_CHUNKS_SUCCEEDED_EVENT = 158,

      [global::ProtoBuf.ProtoEnum(Name=@"RENT_CHUNKS_FAILED_EVENT", Value=159)]
      RENT_CHUNKS_FAILED_EVENT = 159,

      [global::ProtoBuf.ProtoEnum(Name=@"NOTIFICATION_MESSAGE_EVENT", Value=160)]
      NOTIFICATION_MESSAGE_EVENT = 160,

      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_SUCCEEDED_EVENT", Value=161)]
      PURCHASE_SUCCEEDED_EVENT = 161,

      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_FAILED_EVENT", Value=162)]
      PURCHASE_FAILED_EVENT = 162,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_SKIN_SUCCEEDED_EVENT", Value=163)]
      CHANGE_SKIN_SUCCEEDED_EVENT = 163,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_SKIN_FAILED_EVENT", Value=164)]
      CHANGE_SKIN_FAILED_EVENT = 164,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_NICKNAME_SUCCEEDED_EVENT", Value=165)]
      CHANGE_NICKNAME_SUCCEEDED_EVENT = 165,

      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_NICKNAME_FAILED_EVENT", Value=166)]
      CHANGE_NICKNAME_FAILED_EVENT = 166,

      [global::ProtoBuf.ProtoEnum(Name=@"USE_BLOCK_FAILED_EVENT", Value=167)]
      USE_BLOCK_FAILED_EVENT = 167,

      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_SUCCEEDED_EVENT", Value=168)]
      TELEPORT_SUCCEEDED_EVENT = 168,

      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_FAILED_EVENT", Value=169)]
      TELEPORT_FAILED_EVENT = 169,

      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_TICK_EVENT", Value=170)]
      UPDATE_TICK_EVENT = 170,

      [global::ProtoBuf.ProtoEnum(Name=@"PRODUCTS_UPDATED_EVENT", Value=171)]
      PRODUCTS_UPDATED_EVENT = 171,

      [global::ProtoBuf.ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT", Value=172)]
      CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT = 172,

      [global::ProtoBuf.ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_FAILED_EVENT", Value=173)]
      CLEANUP_RENTED_CHUNKS_FAILED_EVENT = 173,

      [global::ProtoBuf.ProtoEnum(Name=@"EXPLOSION_EVENT", Value=174)]
      EXPLOSION_EVENT = 174,

      [global::ProtoBuf.ProtoEnum(Name=@"UNSUBSCRIBE_CHUNKS_FAILED_EVENT", Value=175)]
      UNSUBSCRIBE_CHUNKS_FAILED_EVENT = 175,

      [global::ProtoBuf.ProtoEnum(Name=@"REWARD_TASK_SUCCEEDED_EVENT", Value=176)]
      REWARD_TASK_SUCCEEDED_EVENT = 176,

      [global::ProtoBuf.ProtoEnum(Name=@"NICKNAME_CORRECTED_EVENT", Value=177)]
      NICKNAME_CORRECTED_EVENT = 177,

      [global::ProtoBuf.ProtoEnum(Name=@"FIND_USER_SUCCEEDED_EVENT", Value=178)]
      FIND_USER_SUCCEEDED_EVENT = 178,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIENDSHIP_REQUEST_EVENT", Value=179)]
      FRIENDSHIP_REQUEST_EVENT = 179,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIENDSHIP_REPLY_EVENT", Value=180)]
      FRIENDSHIP_REPLY_EVENT = 180,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIENDSHIP_CANCELLED_EVENT", Value=181)]
      FRIENDSHIP_CANCELLED_EVENT = 181,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_UPDATED_EVENT", Value=182)]
      FRIEND_UPDATED_EVENT = 182,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_LIST_EVENT", Value=183)]
      FRIEND_LIST_EVENT = 183,

      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_CHAT_EVENT", Value=184)]
      FRIEND_CHAT_EVENT = 184,

      [global::ProtoBuf.ProtoEnum(Name=@"PRIVATE_CHEST_UPDATED_EVENT", Value=185)]
      PRIVATE_CHEST_UPDATED_EVENT = 185,

      [global::ProtoBuf.ProtoEnum(Name=@"MAP_REJOINED_EVENT", Value=186)]
      MAP_REJOINED_EVENT = 186,

      [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_ENTITY_OPENED_EVENT", Value=187)]
      BLOCK_ENTITY_OPENED_EVENT = 187,

      [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_UPDATED_EVENT", Value=188)]
      INVENTORY_UPDATED_EVENT = 188,

      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_BLOCK_ENTITY_FAILED_EVENT", Value=189)]
      OPEN_BLOCK_ENTITY_FAILED_EVENT = 189,

      [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_ENTITY_CLOSED_EVENT", Value=190)]
      BLOCK_ENTITY_CLOSED_EVENT = 190,

      /// <summary>
      /// Value 191 is skipped: neither Type nor pMessage has a member for it, so
      /// Enum.IsDefined(typeof(Type), 191) is false.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MAP_ENTITY_REMOVED_EVENT", Value=192)]
      MAP_ENTITY_REMOVED_EVENT = 192,

      [global::ProtoBuf.ProtoEnum(Name=@"MAP_ENTITY_UPDATED_EVENT", Value=193)]
      MAP_ENTITY_UPDATED_EVENT = 193,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_INFO_UPDATED_EVENT", Value=194)]
      PLAYER_INFO_UPDATED_EVENT = 194,

      [global::ProtoBuf.ProtoEnum(Name=@"ENTITY_DAMAGED_EVENT", Value=195)]
      ENTITY_DAMAGED_EVENT = 195,

      [global::ProtoBuf.ProtoEnum(Name=@"WEATHER_UPDATED_EVENT", Value=196)]
      WEATHER_UPDATED_EVENT = 196,

      [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_ENTITY_UPDATED_EVENT", Value=197)]
      BLOCK_ENTITY_UPDATED_EVENT = 197,

      [global::ProtoBuf.ProtoEnum(Name=@"PICK_ITEM_FAILED_EVENT", Value=198)]
      PICK_ITEM_FAILED_EVENT = 198,

      [global::ProtoBuf.ProtoEnum(Name=@"PORTAL_STATUS_EVENT", Value=199)]
      PORTAL_STATUS_EVENT = 199,

      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_TEST_EVENT", Value=200)]
      PLAYER_TEST_EVENT = 200,

      [global::ProtoBuf.ProtoEnum(Name=@"CRAFTING_SUCCEEDED_EVENT", Value=201)]
      CRAFTING_SUCCEEDED_EVENT = 201,

      /// <summary>
      /// Value 202 is skipped the same way as 191, so 203 follows 201 directly.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_SUCCEEDED_EVENT", Value=203)]
      EXCHANGE_SUCCEEDED_EVENT = 203,

      [global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_FAILED_EVENT", Value=204)]
      EXCHANGE_FAILED_EVENT = 204,

      [global::ProtoBuf.ProtoEnum(Name=@"CRAFTING_FAILED_EVENT", Value=205)]
      CRAFTING_FAILED_EVENT = 205,

      [global::ProtoBuf.ProtoEnum(Name=@"SET_CHUNK_TITLE_SUCCEEDED_EVENT", Value=206)]
      SET_CHUNK_TITLE_SUCCEEDED_EVENT = 206,

      [global::ProtoBuf.ProtoEnum(Name=@"SET_CHUNK_TITLE_FAILED_EVENT", Value=207)]
      SET_CHUNK_TITLE_FAILED_EVENT = 207,

      [global::ProtoBuf.ProtoEnum(Name=@"BONUS_GRANTED_EVENT", Value=208)]
      BONUS_GRANTED_EVENT = 208,

      [global::ProtoBuf.ProtoEnum(Name=@"LEAVE_MAP_FAILED_EVENT", Value=209)]
      LEAVE_MAP_FAILED_EVENT = 209,

      [global::ProtoBuf.ProtoEnum(Name=@"MOVE_INVENTORY_ITEM_FAILED_EVENT", Value=210)]
      MOVE_INVENTORY_ITEM_FAILED_EVENT = 210,

      /// <summary>
      /// The highest kind. A new member needs a pMessage property at the same field number, one
      /// that no member or property here already uses.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SPLASH_EVENT", Value=211)]
      SPLASH_EVENT = 211,

      // Other names the client uses for the same kinds. They carry no ProtoEnum attribute and
      // add no values; the ones in lower case name the action whose failure is reported in
      // pActionFailedEvent.action_type.
      PutBlock_Type = PUT_BLOCK_EVENT,
      /// <summary>
      /// Equal to 132. Because aliases share values, Enum.ToString and Enum.GetName on 132 may
      /// return either name, and .NET does not say which, so logs can show this alias for a
      /// SETUP_PROTOCOL_SUCCEEDED_EVENT frame.
      /// </summary>
      SetupProtocolSucceeded_Type = SETUP_PROTOCOL_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 133. A switch cannot list both this and SETUP_PROTOCOL_FAILED_EVENT as cases,
      /// because C# rejects two case labels with the same value.
      /// </summary>
      SetupProtocolFailed_Type = SETUP_PROTOCOL_FAILED_EVENT,
      /// <summary>
      /// Equal to 134; Enum.Parse(typeof(Type), "LoginSucceeded_Type") also yields 134.
      /// </summary>
      LoginSucceeded_Type = LOGIN_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 135.
      /// </summary>
      LoginFailed_Type = LOGIN_FAILED_EVENT,
      /// <summary>
      /// Equal to 142, the ping_event kind, not the ping_action kind 11.
      /// </summary>
      Ping_Type = PING_EVENT,
      /// <summary>
      /// Equal to 143.
      /// </summary>
      RegisterSucceeded_Type = REGISTER_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 144.
      /// </summary>
      RegisterFailed_Type = REGISTER_FAILED_EVENT,
      /// <summary>
      /// Equal to 145, the chat_event kind. CHAT_ACTION (13) has no alias.
      /// </summary>
      Chat_Type = CHAT_EVENT,
      /// <summary>
      /// Equal to 146.
      /// </summary>
      ChatFailed_Type = CHAT_FAILED_EVENT,
      /// <summary>
      /// Equal to 147.
      /// </summary>
      SubscribeChunksFailed_Type = SUBSCRIBE_CHUNKS_FAILED_EVENT,
      /// <summary>
      /// Equal to 149.
      /// </summary>
      PositionChanged_Type = POSITION_CHANGED_EVENT,
      /// <summary>
      /// Equal to 150.
      /// </summary>
      PutBlockFailed_Type = PUT_BLOCK_FAILED_EVENT,
      /// <summary>
      /// Equal to 151.
      /// </summary>
      PlayerMoveFailed_Type = PLAYER_MOVE_FAILED_EVENT,
      /// <summary>
      /// Equal to 152.
      /// </summary>
      LogoutSucceeded_Type = LOGOUT_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 153.
      /// </summary>
      RemoteLogout_Type = REMOTE_LOGOUT_EVENT,
      /// <summary>
      /// Leaves the word User out of RESTORE_USER_SESSION_SUCCEEDED_EVENT's name but holds the same
      /// value, 154.
      /// </summary>
      RestoreSessionSucceeded_Type = RESTORE_USER_SESSION_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 155.
      /// </summary>
      RestoreSessionFailed_Type = RESTORE_USER_SESSION_FAILED_EVENT,
      /// <summary>
      /// Equal to 156. It shares its name with the pMessage property for field 156, but
      /// Type.user_account_updated_event is the number and the property is the payload object.
      /// </summary>
      user_account_updated_event = USER_ACCOUNT_UPDATED_EVENT,
      /// <summary>
      /// Equal to 157.
      /// </summary>
      MapLeft_Type = MAP_LEFT_EVENT,
      /// <summary>
      /// Equal to 158.
      /// </summary>
      RentChunksSucceeded_Type = RENT_CHUNKS_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 159.
      /// </summary>
      RentChunksFailed_Type = RENT_CHUNKS_FAILED_EVENT,
      /// <summary>
      /// Equal to 160.
      /// </summary>
      NotificationMessage_Type = NOTIFICATION_MESSAGE_EVENT,
      /// <summary>
      /// Equal to 161.
      /// </summary>
      PurchaseSucceeded_Type = PURCHASE_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 162.
      /// </summary>
      PurchaseFailed_Type = PURCHASE_FAILED_EVENT,
      /// <summary>
      /// Equal to 167.
      /// </summary>
      UseBlockFailed_Type = USE_BLOCK_FAILED_EVENT,
      /// <summary>
      /// Equal to 168.
      /// </summary>
      TeleportSucceeded_Type = TELEPORT_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 169.
      /// </summary>
      TeleportFailed_Type = TELEPORT_FAILED_EVENT,
      /// <summary>
      /// Equal to 170, so UpdateTick_Type and UPDATE_TICK_EVENT compare equal.
      /// </summary>
      UpdateTick_Type = UPDATE_TICK_EVENT,
      /// <summary>
      /// Equal to 171.
      /// </summary>
      ProductsUpdated_Type = PRODUCTS_UPDATED_EVENT,
      /// <summary>
      /// Equal to 175.
      /// </summary>
      UnsubscribeChunksFailed_Type = UNSUBSCRIBE_CHUNKS_FAILED_EVENT,
      /// <summary>
      /// Equal to 176.
      /// </summary>
      RewardTaskSucceeded_Type = REWARD_TASK_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 177.
      /// </summary>
      NicknameCorrected_Type = NICKNAME_CORRECTED_EVENT,
      /// <summary>
      /// Equal to 186, the kind whose payload is pMapRejoinedEvent.
      /// </summary>
      MapRejoined_Type = MAP_REJOINED_EVENT,
      /// <summary>
      /// Equal to 189.
      /// </summary>
      OpenBlockEntityFailed_Type = OPEN_BLOCK_ENTITY_FAILED_EVENT,
      /// <summary>
      /// Equal to 192.
      /// </summary>
      MapEntityRemoved_Type = MAP_ENTITY_REMOVED_EVENT,
      /// <summary>
      /// Equal to 193.
      /// </summary>
      MapEntityUpdated_Type = MAP_ENTITY_UPDATED_EVENT,
      /// <summary>
      /// Equal to 194.
      /// </summary>
      PlayerInfoUpdated_Type = PLAYER_INFO_UPDATED_EVENT,
      /// <summary>
      /// Equal to 196. It has the same name clash as user_account_updated_event, here with the
      /// weather_updated_event property.
      /// </summary>
      weather_updated_event = WEATHER_UPDATED_EVENT,
      /// <summary>
      /// Equal to 198.
      /// </summary>
      PickItemFailed_Type = PICK_ITEM_FAILED_EVENT,
      /// <summary>
      /// Equal to 199.
      /// </summary>
      PortalStatus_Type = PORTAL_STATUS_EVENT,
      /// <summary>
      /// Equal to 206.
      /// </summary>
      SetChunkTitleSucceeded_Type = SET_CHUNK_TITLE_SUCCEEDED_EVENT,
      /// <summary>
      /// Equal to 207.
      /// </summary>
      SetChunkTitleFailed_Type = SET_CHUNK_TITLE_FAILED_EVENT,
      /// <summary>
      /// Equal to 210, the last alias in the event range.
      /// </summary>
      MoveInventoryItemFailed_Type = MOVE_INVENTORY_ITEM_FAILED_EVENT,
      /// <summary>
      /// From here the aliases fall in the action range: joinmapevent is 7, the JOIN_MAP_ACTION
      /// value.
      /// </summary>
      joinmapevent = JOIN_MAP_ACTION,
      /// <summary>
      /// Equal to 9.
      /// </summary>
      leavemapevent = LEAVE_MAP_ACTION,
      /// <summary>
      /// Equal to 16.
      /// </summary>
      rentchunksevent = RENT_CHUNKS_ACTION,
      /// <summary>
      /// Equal to 19.
      /// </summary>
      changenicknameevent = CHANGE_NICKNAME_ACTION,
      /// <summary>
      /// Equal to 21.
      /// </summary>
      FRIEND_TELEPORT = TELEPORT_ACTION,
      /// <summary>
      /// Equal to 22.
      /// </summary>
      cleanuprentedchunksevent = CLEANUP_RENTED_CHUNKS_ACTION,
      /// <summary>
      /// Equal to 29.
      /// </summary>
      craftevent = CRAFT_ITEM_ACTION,
      /// <summary>
      /// Equal to 31.
      /// </summary>
      RewardedActivity = REWARD_TASK_ACTION,
      /// <summary>
      /// Equal to 48.
      /// </summary>
      FIND_USER = FIND_USER_ACTION,
      /// <summary>
      /// Equal to 49.
      /// </summary>
      ADD_FRIEND = FRIENDSHIP_REQUEST_ACTION,
      /// <summary>
      /// Equal to 50.
      /// </summary>
      APPROVE_FRIEND = FRIENDSHIP_REPLY_ACTION,
      /// <summary>
      /// Equal to 51.
      /// </summary>
      REMOVE_FRIEND = CANCEL_FRIENDSHIP_ACTION,
      /// <summary>
      /// Equal to 52, the last alias. Code that loops over Enum.GetValues(typeof(Type)) meets 52
      /// and the other aliased values more than once.
      /// </summary>
      FRIEND_MSG = FRIEND_CHAT_ACTION
    }
  }
  
}
