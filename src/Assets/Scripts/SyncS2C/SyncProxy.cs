/*
 * Builds server-to-client remote calls on the Nettention.Proud RMI layer. Each public method packs
 * its arguments into a fresh Message and hands it to RmiSend, then returns RmiSend's bool
 * unchanged. Every message starts with a numeric RmiID, and the same id is passed again as
 * RmiSend's last argument. The fields follow in parameter order: SyncClient types go through
 * SyncClient.Marshaler and primitives through Nettention.Proud.Marshaler. Most calls come in
 * pairs, one taking a single HostID that it wraps in a one-element array and one taking a HostID
 * array.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace SyncS2C
{
    partial class Proxy : Nettention.Proud.RmiProxy
    {
		/// <summary>
		/// S2CObjectIn has only the array form, so a caller holding one host must build the array
		/// itself, as in new HostID[]{host}. Its payload after id 1015 is a Uuid, a long objectID,
		/// a JRect and a float direction, written in that order.
		/// </summary>
		public bool S2CObjectIn( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long objectID, SyncClient.JRect objectRect, float objectDirection )
		{
			// A new Message is created on every call, so no buffer is shared between calls or
			// between recipients of one call.
			Message __msg = new Nettention.Proud.Message();
			// The packet mode is copied from core before the first Write, so the id and every
			// field of this message are written under one setting. Moving this line below a Write
			// would write those earlier bytes under the Message's default mode instead.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The RmiID goes first because the receiver dispatches on it before it reads any
			// field; everything written after it is the payload for that id.
			__msg.Write((RmiID)1015);
			// Field order is the wire format. The receiving side must read the Uuid, long, JRect
			// and float back in exactly this sequence, or every later field is misread.
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, objectID);
			SyncClient.Marshaler.Write(__msg, objectRect);
			// The direction is written last as a plain float through the library marshaler.
			Nettention.Proud.Marshaler.Write(__msg, objectDirection);

			// string.Empty fills RmiSend's string argument. The id passed last must equal the one
			// written at the head of the message; changing only one of the two makes them
			// disagree.
			return RmiSend(remotes, rmiContext, __msg, string.Empty, (RmiID)1015);
		}

		/// <summary>
		/// Single-host form of the move call. Its layout is the same as S2CObjectIn (Uuid, long,
		/// JRect, float), but it uses id 1016, so the receiver can tell the two apart only by the
		/// id.
		/// </summary>
		public bool S2CObjectMove( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long objectID, SyncClient.JRect objectRect, float objectDirection )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1016);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, objectID);
			SyncClient.Marshaler.Write(__msg, objectRect);
			Nettention.Proud.Marshaler.Write(__msg, objectDirection);

			// Wrapping remote in a one-element array lets the single-host form share RmiSend with
			// the array form. Apart from this line the two overloads build identical messages.
			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1016);
		}

		/// <summary>
		/// Array form: the caller's array reaches RmiSend as given, so the caller chooses the
		/// recipient set. For example, an array of two hosts still builds one Message and makes one
		/// RmiSend call.
		/// </summary>
		public bool S2CObjectMove( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long objectID, SyncClient.JRect objectRect, float objectDirection )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1016);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, objectID);
			SyncClient.Marshaler.Write(__msg, objectRect);
			Nettention.Proud.Marshaler.Write(__msg, objectDirection);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1016);
		}

		/// <summary>
		/// The remove call carries only identity: a Uuid and the long objectID under id 1017, with
		/// no rectangle or direction.
		/// </summary>
		public bool S2CObjectOut( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long objectID )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1017);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, objectID);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1017);
		}

		/// <summary>
		/// Array form of the remove call, with the same two fields and the same id.
		/// </summary>
		public bool S2CObjectOut( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long objectID )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1017);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, objectID);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1017);
		}

		/// <summary>
		/// Payload under id 1018 is two Uuids, then int ccIdx, float applyTime and float
		/// applyValue. The first two parameters share a type, so swapping them at a call site still
		/// compiles but reverses their roles on the wire.
		/// </summary>
		public bool S2CCCStart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, int ccIdx, float applyTime, float applyValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1018);
			// The receiver tells the two Uuids apart only by their order, so these two writes must
			// stay first and second.
			SyncClient.Marshaler.Write(__msg, attacker);
			SyncClient.Marshaler.Write(__msg, defender);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);
			// applyTime and applyValue are both floats, so their order here must also match the
			// reader.
			Nettention.Proud.Marshaler.Write(__msg, applyTime);
			Nettention.Proud.Marshaler.Write(__msg, applyValue);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1018);
		}

		/// <summary>
		/// Array form of the id 1018 call. Its fields and their order are the same as in the
		/// single-host form.
		/// </summary>
		public bool S2CCCStart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, int ccIdx, float applyTime, float applyValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1018);
			SyncClient.Marshaler.Write(__msg, attacker);
			SyncClient.Marshaler.Write(__msg, defender);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);
			Nettention.Proud.Marshaler.Write(__msg, applyTime);
			Nettention.Proud.Marshaler.Write(__msg, applyValue);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1018);
		}

		/// <summary>
		/// This call has exactly the field list and order of the 1018 call; only the id differs
		/// (1019). Once dispatched, the same reading code shape works for both.
		/// </summary>
		public bool S2CCCEnd( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, int ccIdx, float applyTime, float applyValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1019);
			SyncClient.Marshaler.Write(__msg, attacker);
			SyncClient.Marshaler.Write(__msg, defender);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);
			Nettention.Proud.Marshaler.Write(__msg, applyTime);
			Nettention.Proud.Marshaler.Write(__msg, applyValue);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1019);
		}

		/// <summary>
		/// Array form of the id 1019 call, with the same five fields.
		/// </summary>
		public bool S2CCCEnd( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, int ccIdx, float applyTime, float applyValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1019);
			SyncClient.Marshaler.Write(__msg, attacker);
			SyncClient.Marshaler.Write(__msg, defender);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);
			Nettention.Proud.Marshaler.Write(__msg, applyTime);
			Nettention.Proud.Marshaler.Write(__msg, applyValue);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1019);
		}

		/// <summary>
		/// Short message under id 1020: one Uuid followed by an int ccIdx.
		/// </summary>
		public bool S2CCCResistance( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userId, int ccIdx )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1020);
			SyncClient.Marshaler.Write(__msg, userId);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1020);
		}

		/// <summary>
		/// Array form of the id 1020 call.
		/// </summary>
		public bool S2CCCResistance( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userId, int ccIdx )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1020);
			SyncClient.Marshaler.Write(__msg, userId);
			Nettention.Proud.Marshaler.Write(__msg, ccIdx);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1020);
		}

		/// <summary>
		/// Payload under id 1021 is a Uuid, an int caIdx, then two JVector3 values with the
		/// position before the rotation. Both vectors use the same marshaler, so the compiler
		/// cannot catch a swap of those two arguments.
		/// </summary>
		public bool S2CCAUse( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int caIdx, SyncClient.JVector3 usePos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1021);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, caIdx);
			// The position vector must precede the rotation vector to match the receiver's read
			// order.
			SyncClient.Marshaler.Write(__msg, usePos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1021);
		}

		/// <summary>
		/// Array form of the id 1021 call.
		/// </summary>
		public bool S2CCAUse( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int caIdx, SyncClient.JVector3 usePos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1021);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, caIdx);
			SyncClient.Marshaler.Write(__msg, usePos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1021);
		}

		/// <summary>
		/// The widest message in this class has ten fields under id 1022. The three JInt values go
		/// through SyncClient.Marshaler, while the plain int and long values go through the library
		/// marshaler.
		/// </summary>
		public bool S2CVOTStart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid attacker, long keyIdx, int votIdx, int buffType, SyncClient.JInt applyTime, int traitType1, SyncClient.JInt traitValue1, int traitType2, SyncClient.JInt traitValue2 )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1022);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, attacker);
			// keyIdx is written as a long and the votIdx that follows as an int, so the reader
			// must use those same widths.
			Nettention.Proud.Marshaler.Write(__msg, keyIdx);
			Nettention.Proud.Marshaler.Write(__msg, votIdx);
			Nettention.Proud.Marshaler.Write(__msg, buffType);
			SyncClient.Marshaler.Write(__msg, applyTime);
			// Trait types and values alternate (type1, value1, type2, value2), so each JInt
			// directly follows the int type it pairs with.
			Nettention.Proud.Marshaler.Write(__msg, traitType1);
			SyncClient.Marshaler.Write(__msg, traitValue1);
			Nettention.Proud.Marshaler.Write(__msg, traitType2);
			SyncClient.Marshaler.Write(__msg, traitValue2);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1022);
		}

		/// <summary>
		/// Array form of the id 1022 call; its write sequence must stay in step with the
		/// single-host form.
		/// </summary>
		public bool S2CVOTStart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid attacker, long keyIdx, int votIdx, int buffType, SyncClient.JInt applyTime, int traitType1, SyncClient.JInt traitValue1, int traitType2, SyncClient.JInt traitValue2 )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1022);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, attacker);
			Nettention.Proud.Marshaler.Write(__msg, keyIdx);
			Nettention.Proud.Marshaler.Write(__msg, votIdx);
			Nettention.Proud.Marshaler.Write(__msg, buffType);
			SyncClient.Marshaler.Write(__msg, applyTime);
			Nettention.Proud.Marshaler.Write(__msg, traitType1);
			SyncClient.Marshaler.Write(__msg, traitValue1);
			Nettention.Proud.Marshaler.Write(__msg, traitType2);
			SyncClient.Marshaler.Write(__msg, traitValue2);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1022);
		}

		/// <summary>
		/// Id 1023 carries a Uuid and a votIdx typed long, which is wider than the int votIdx
		/// written by S2CVOTStart. On the wire this field is a long.
		/// </summary>
		public bool S2CVOTEnd( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long votIdx )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1023);
			SyncClient.Marshaler.Write(__msg, userID);
			// Written through the long overload of the library marshaler because the parameter is
			// a long.
			Nettention.Proud.Marshaler.Write(__msg, votIdx);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1023);
		}

		/// <summary>
		/// Array form of the id 1023 call.
		/// </summary>
		public bool S2CVOTEnd( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, long votIdx )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1023);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, votIdx);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1023);
		}

		/// <summary>
		/// Payload under id 1024 is two AUserConstructor values, two ints (spellType, spellIdx) and
		/// a FightResult. The two constructors are written in argument order, so their roles depend
		/// only on position.
		/// </summary>
		public bool S2CBattle( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.AUserConstructor attackCon, SyncClient.AUserConstructor defenceCon, int spellType, int spellIdx, SyncClient.FightResult fightRes )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1024);
			SyncClient.Marshaler.Write(__msg, attackCon);
			SyncClient.Marshaler.Write(__msg, defenceCon);
			// spellType precedes spellIdx, and both are plain ints.
			Nettention.Proud.Marshaler.Write(__msg, spellType);
			Nettention.Proud.Marshaler.Write(__msg, spellIdx);
			// The FightResult is written last, through the project marshaler.
			SyncClient.Marshaler.Write(__msg, fightRes);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1024);
		}

		/// <summary>
		/// Array form of the id 1024 call.
		/// </summary>
		public bool S2CBattle( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.AUserConstructor attackCon, SyncClient.AUserConstructor defenceCon, int spellType, int spellIdx, SyncClient.FightResult fightRes )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1024);
			SyncClient.Marshaler.Write(__msg, attackCon);
			SyncClient.Marshaler.Write(__msg, defenceCon);
			Nettention.Proud.Marshaler.Write(__msg, spellType);
			Nettention.Proud.Marshaler.Write(__msg, spellIdx);
			SyncClient.Marshaler.Write(__msg, fightRes);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1024);
		}

		/// <summary>
		/// Payload under id 1025 is a Uuid, the AUserConstructor for the dying character, then
		/// position and rotation vectors in that order.
		/// </summary>
		public bool S2CCharDie( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attackerID, SyncClient.AUserConstructor dieCon, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1025);
			SyncClient.Marshaler.Write(__msg, attackerID);
			SyncClient.Marshaler.Write(__msg, dieCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1025);
		}

		/// <summary>
		/// Array form of the id 1025 call.
		/// </summary>
		public bool S2CCharDie( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid attackerID, SyncClient.AUserConstructor dieCon, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1025);
			SyncClient.Marshaler.Write(__msg, attackerID);
			SyncClient.Marshaler.Write(__msg, dieCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1025);
		}

		/// <summary>
		/// Id 1026 has the same tail as the 1025 call (constructor, position, rotation) but no
		/// leading Uuid, so it has three fields instead of four.
		/// </summary>
		public bool S2CCharRevive( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.AUserConstructor reviveCon, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1026);
			SyncClient.Marshaler.Write(__msg, reviveCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1026);
		}

		/// <summary>
		/// Array form of the id 1026 call.
		/// </summary>
		public bool S2CCharRevive( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.AUserConstructor reviveCon, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1026);
			SyncClient.Marshaler.Write(__msg, reviveCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1026);
		}

		/// <summary>
		/// Payload under id 1027 is a Uuid, an int type, an int isCritical, an AHealth and a JInt.
		/// isCritical travels as an int rather than a bool, so whatever int the caller passes
		/// arrives as that value.
		/// </summary>
		public bool S2CClientHP( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int type, int isCritical, SyncClient.AHealth userHP, SyncClient.JInt hpValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1027);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			// isCritical is sent between type and the AHealth value; the receiver reads it as an
			// int.
			Nettention.Proud.Marshaler.Write(__msg, isCritical);
			SyncClient.Marshaler.Write(__msg, userHP);
			SyncClient.Marshaler.Write(__msg, hpValue);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1027);
		}

		/// <summary>
		/// Array form of the id 1027 call.
		/// </summary>
		public bool S2CClientHP( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int type, int isCritical, SyncClient.AHealth userHP, SyncClient.JInt hpValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1027);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, isCritical);
			SyncClient.Marshaler.Write(__msg, userHP);
			SyncClient.Marshaler.Write(__msg, hpValue);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1027);
		}

		/// <summary>
		/// Under id 1028 this mirrors the 1027 call field for field, with APrice in place of
		/// AHealth.
		/// </summary>
		public bool S2CClientMP( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int type, int isCritical, SyncClient.APrice userMP, SyncClient.JInt mpValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1028);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, isCritical);
			SyncClient.Marshaler.Write(__msg, userMP);
			SyncClient.Marshaler.Write(__msg, mpValue);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1028);
		}

		/// <summary>
		/// Array form of the id 1028 call.
		/// </summary>
		public bool S2CClientMP( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int type, int isCritical, SyncClient.APrice userMP, SyncClient.JInt mpValue )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1028);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, isCritical);
			SyncClient.Marshaler.Write(__msg, userMP);
			SyncClient.Marshaler.Write(__msg, mpValue);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1028);
		}

		/// <summary>
		/// Payload under id 1029 is a Uuid, an int storageType, then the whole List&lt;AItem&gt; in
		/// one SyncClient.Marshaler.Write. How the list's count and elements are laid out is
		/// decided by that marshaler.
		/// </summary>
		public bool S2CItemList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, List<SyncClient.AItem> itemList )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1029);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			// The list is written last, so the reader can take everything after storageType as the
			// list.
			SyncClient.Marshaler.Write(__msg, itemList);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1029);
		}

		/// <summary>
		/// Array form of the id 1029 call; the same list object is serialized once into one Message
		/// for all recipients.
		/// </summary>
		public bool S2CItemList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, List<SyncClient.AItem> itemList )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1029);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, itemList);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1029);
		}

		/// <summary>
		/// Ids 1030, 1031 and 1032 share one layout: a Uuid, an int storageType and a single AItem.
		/// Only the id distinguishes them on the wire.
		/// </summary>
		public bool S2CItemRemove( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem removeItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1030);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, removeItem);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1030);
		}

		/// <summary>
		/// Array form of the id 1030 call.
		/// </summary>
		public bool S2CItemRemove( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem removeItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1030);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, removeItem);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1030);
		}

		/// <summary>
		/// Same three-field layout as the id 1030 call, under id 1031.
		/// </summary>
		public bool S2CItemUse( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem useItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1031);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, useItem);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1031);
		}

		/// <summary>
		/// Array form of the id 1031 call.
		/// </summary>
		public bool S2CItemUse( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem useItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1031);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, useItem);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1031);
		}

		/// <summary>
		/// Same three-field layout as the id 1030 call, under id 1032.
		/// </summary>
		public bool S2CItemRelease( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem releaseItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1032);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, releaseItem);

			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1032);
		}

		/// <summary>
		/// Array form of the id 1032 call.
		/// </summary>
		public bool S2CItemRelease( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int storageType, SyncClient.AItem releaseItem )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1032);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, storageType);
			SyncClient.Marshaler.Write(__msg, releaseItem);

			return RmiSend(remotes/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1032);
		}

		/// <summary>
		/// Id 1033 has only the single-host form. Reaching several hosts means one call per host,
		/// and each call builds and sends its own Message. The payload is a Uuid, int workType, int
		/// result and a List&lt;AItem&gt;.
		/// </summary>
		public bool S2CItemWorkResult( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int workType, int result, List<SyncClient.AItem> resultItemArray )
		{
			Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			__msg.Write((RmiID)1033);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, workType);
			// result is written as a plain int right after workType and before the item list.
			Nettention.Proud.Marshaler.Write(__msg, result);
			SyncClient.Marshaler.Write(__msg, resultItemArray);

			// Sends to the one host, and RmiSend's bool becomes this method's result.
			return RmiSend(new Nettention.Proud.HostID[]{remote}/*recver*/,rmiContext,__msg,string.Empty,(RmiID)1033);
		}
    }
}
