/*
 * Declares protobuf-net enum contracts that fix, for each member, the name and integer it carries
 * in protocol messages: payable task kinds, movement modes, mob animations, status effects,
 * weather states and remote logout reasons. Protobuf encodes an enum field as its integer, so the
 * Value numbers, not the C# identifiers, are what both ends of a connection must agree on. The
 * types do not refer to one another and have no shared state.
 */
using ProtoBuf;

#pragma warning disable 1591

namespace protocol
{
	/// <summary>
	/// Members run from 1 to 11 and none is 0, so default(pPayableTaskType), the value a new or
	/// unset C# field holds, matches no named member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pPayableTaskType")]
	public enum pPayableTaskType
	{

		/// <summary>
		/// The Value in each attribute equals the C# constant, so casting a member to int gives the
		/// same number that goes on the wire. Changing either one on only one side would make peers
		/// read a different member for the same number.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SPONSORED_VIDEO", Value = 1)]
		SPONSORED_VIDEO = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TWITTER_POST", Value = 2)]
		TWITTER_POST = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TWITTER_FOLLOW", Value = 3)]
		TWITTER_FOLLOW = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FACEBOOK_POST", Value = 4)]
		FACEBOOK_POST = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FACEBOOK_LIKE", Value = 5)]
		FACEBOOK_LIKE = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"YOUTUBE", Value = 6)]
		YOUTUBE = 6,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"COMMUNITY", Value = 7)]
		COMMUNITY = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GOOGLE_PLUS", Value = 8)]
		GOOGLE_PLUS = 8,

		/// <summary>
		/// The three UNKNOWN_PAYABLE_TASK members are ordinary members with wire numbers 9, 10 and
		/// 11. Any number outside 1 to 11 has no member here.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_PAYABLE_TASK1", Value = 9)]
		UNKNOWN_PAYABLE_TASK1 = 9,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_PAYABLE_TASK2", Value = 10)]
		UNKNOWN_PAYABLE_TASK2 = 10,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_PAYABLE_TASK3", Value = 11)]
		UNKNOWN_PAYABLE_TASK3 = 11
	}

	/// <summary>
	/// Unlike the other enums in this file, numbering starts at NONE = 0, so default(pMovementType)
	/// is NONE rather than an unnamed value.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pMovementType")]
	public enum pMovementType
	{

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NONE", Value = 0)]
		NONE = 0,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WALKING", Value = 1)]
		WALKING = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SNEAKING", Value = 2)]
		SNEAKING = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SWIMMING", Value = 3)]
		SWIMMING = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SPRINTING", Value = 4)]
		SPRINTING = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"JUMPING", Value = 5)]
		JUMPING = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SPRINT_JUMPING", Value = 6)]
		SPRINT_JUMPING = 6,

		/// <summary>
		/// The UNKNOWN_MOVEMENT_TYPE members take 7 to 9, so the defined range is 0 to 9. A new
		/// member added later would take 10 so that no existing number changes.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOVEMENT_TYPE1", Value = 7)]
		UNKNOWN_MOVEMENT_TYPE1 = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOVEMENT_TYPE2", Value = 8)]
		UNKNOWN_MOVEMENT_TYPE2 = 8,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOVEMENT_TYPE3", Value = 9)]
		UNKNOWN_MOVEMENT_TYPE3 = 9
	}

	/// <summary>
	/// NO_ANIMATION is 1, not 0. For example, a field left at default(pMobAnimation) holds 0, which
	/// is neither NO_ANIMATION nor any other member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pMobAnimation")]
	public enum pMobAnimation
	{

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NO_ANIMATION", Value = 1)]
		NO_ANIMATION = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RUNNING", Value = 2)]
		RUNNING = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"IDLE1", Value = 3)]
		IDLE1 = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"IDLE2", Value = 4)]
		IDLE2 = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EATING", Value = 5)]
		EATING = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"JUMP", Value = 6)]
		JUMP = 6,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AIMING", Value = 7)]
		AIMING = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SWELLING", Value = 8)]
		SWELLING = 8,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"IN_LOVE", Value = 9)]
		IN_LOVE = 9,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SITTING", Value = 10)]
		SITTING = 10,

		/// <summary>
		/// The UNKNOWN_MOB_ANIMATION members hold 11 to 13 and end the defined range of 1 to 13.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOB_ANIMATION1", Value = 11)]
		UNKNOWN_MOB_ANIMATION1 = 11,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOB_ANIMATION2", Value = 12)]
		UNKNOWN_MOB_ANIMATION2 = 12,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_MOB_ANIMATION3", Value = 13)]
		UNKNOWN_MOB_ANIMATION3 = 13
	}

	/// <summary>
	/// Effects are numbered without gaps from 1 to 20. Code that uses a value as an index, such as
	/// value minus 1 into a 20-slot array, relies on that unbroken run.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pStatusEffectType")]
	public enum pStatusEffectType
	{

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HUNGER", Value = 1)]
		HUNGER = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"REGENERATION", Value = 2)]
		REGENERATION = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DAMAGE_RESISTANCE", Value = 3)]
		DAMAGE_RESISTANCE = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FIRE_RESISTANCE", Value = 4)]
		FIRE_RESISTANCE = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"POISON", Value = 5)]
		POISON = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ABSORPTION", Value = 6)]
		ABSORPTION = 6,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NAUSEA", Value = 7)]
		NAUSEA = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MOVEMENT_SPEED", Value = 8)]
		MOVEMENT_SPEED = 8,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"STRENGTH", Value = 9)]
		STRENGTH = 9,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INVISIBILITY", Value = 10)]
		INVISIBILITY = 10,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WEAKNESS", Value = 11)]
		WEAKNESS = 11,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SLOWNESS", Value = 12)]
		SLOWNESS = 12,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INSTANT_HEALTH", Value = 13)]
		INSTANT_HEALTH = 13,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INSTANT_DAMAGE", Value = 14)]
		INSTANT_DAMAGE = 14,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"JUMP_BOOST", Value = 15)]
		JUMP_BOOST = 15,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WATER_BREATHING", Value = 16)]
		WATER_BREATHING = 16,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NIGHT_VISION", Value = 17)]
		NIGHT_VISION = 17,

		/// <summary>
		/// The UNKNOWN_STATUS_EFFECT members take the last three numbers, 18, 19 and 20.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_STATUS_EFFECT1", Value = 18)]
		UNKNOWN_STATUS_EFFECT1 = 18,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_STATUS_EFFECT2", Value = 19)]
		UNKNOWN_STATUS_EFFECT2 = 19,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_STATUS_EFFECT3", Value = 20)]
		UNKNOWN_STATUS_EFFECT3 = 20
	}

	/// <summary>
	/// The range is 1 to 4, so 0, the C# default, is not CLEAR.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pWeatherState")]
	public enum pWeatherState
	{

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CLEAR", Value = 1)]
		CLEAR = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PRECIPITATION", Value = 2)]
		PRECIPITATION = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"THUNDER", Value = 3)]
		THUNDER = 3,

		/// <summary>
		/// UNKNOWN_WEATHER_STATE is a normal member with the number 4 and is sent like the others.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_WEATHER_STATE", Value = 4)]
		UNKNOWN_WEATHER_STATE = 4
	}

	/// <summary>
	/// Numbered 1 to 5 with no zero member, like most enums in this file.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"pRemoteLogoutReason")]
	public enum pRemoteLogoutReason
	{

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LOGIN_FROM_ANOTHER_CLIENT", Value = 1)]
		LOGIN_FROM_ANOTHER_CLIENT = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"USER_BANNED", Value = 2)]
		USER_BANNED = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"USER_REMOVED", Value = 3)]
		USER_REMOVED = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_REMOTE_LOGOUT_REASON1", Value = 4)]
		UNKNOWN_REMOTE_LOGOUT_REASON1 = 4,

		/// <summary>
		/// Appending a new reason as 6 keeps existing numbers valid for peers that already use 1 to
		/// 5.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNKNOWN_REMOTE_LOGOUT_REASON2", Value = 5)]
		UNKNOWN_REMOTE_LOGOUT_REASON2 = 5
	}
}

#pragma warning restore 1591
