/*
 * Decodes incoming ProudNet RMI messages and hands each one to a bound handler delegate.
 * ProcessReceivedMessage reads an RmiID, picks its case among the IDs 2001 through 2095, and reads
 * that call's parameters in a fixed order with either the unqualified Marshaler or
 * SyncClient.Marshaler. It then calls the delegate of the same call. Around each call it can build
 * a text description for NotifyCallFromStub and raise before and after profiling summaries,
 * depending on two flags. An ID that cannot be read or has no case makes it rewind the read offset
 * and return false, leaving the message as it was found.
 */
using Nettention.Proud;
using System;
using System.Collections.Generic;

namespace SyncC2S
{
internal partial class Stub : RmiStub
{
	/// <summary>
	/// Returns true once a recognised call has been decoded and its handler invoked, whatever the
	/// handler itself returned. Returns false, with the read offset put back, when no RmiID can be
	/// read or the ID has no case. The hostTag argument is never inspected; it is only copied into
	/// each context and each profiling summary.
	/// </summary>
	public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
	{
		// Captured once and used as the first handler argument and as hostID in both summaries.
		// Each case's context reads pa.RemoteHostID again for sentFrom, which yields the same
		// value.
		HostID remote = pa.RemoteHostID;
		// A message without a sender ID only produces a warning. Decoding and dispatch still go
		// ahead below, so a handler can receive HostID_None as remote.
		if(remote == HostID.HostID_None)
		{
			ShowUnknownHostIDWarning(remote);
		}
		// Every case reads from this one Message, and each Read advances its ReadOffset. The
		// sequence of Read calls in a case is therefore that call's wire layout.
		Message message = pa.ReadOnlyMessage;
		// Saved on entry so both rejection paths can restore the exact starting position. Example:
		// if the offset is 0 on entry and an unknown ID is read, the default branch sets it back
		// to 0, so the message reads as untouched.
		int __readOffsetOriginal = message.ReadOffset;
		RmiID rmiID;
		// If not even the ID can be read, nothing is dispatched and no hook is raised.
		if(!message.Read(out rmiID))
		{
			message.ReadOffset = __readOffsetOriginal;
			// False tells the caller that this stub did not take the message.
			return false;
		}

		// Every case follows the same order: build the context, read the fields, run the post-read
		// check, optionally notify, optionally raise the before-summary, start the clock, invoke
		// the handler, warn on a false answer, optionally raise the after-summary. Changing the
		// Read order or the types in a case changes what that case accepts on the wire, so the
		// sender has to change with it.
		switch(rmiID)
		{
		// 2001 reads seven fields, all with the unqualified Marshaler and none with
		// SyncClient.Marshaler: string, int, string, int, long, string, long. Here the uuid
		// arrives as a plain string, not as SyncClient.Uuid as in every later case that has a
		// uuid.
		case(RmiID)2001:
		{
			// A fresh context is built for each call and filled only from this packet and hostTag.
			// Handlers therefore see this message's sender, relay flag, encryption mode and
			// compression mode, and nothing left over from an earlier message.
			RmiContext rmiContext = new RmiContext();
			// Re-reads the same property that remote holds, including HostID_None when the warning
			// above fired.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string name;		// 캐릭터의 이름
			// The return value of Read is not tested in this switch, so control always moves on to
			// the next Read and then to PostCheckReadMessage. The handler receives whatever value
			// the out parameter was given.
			Marshaler.Read(message,out name);
			int job_index;		// 직업 종류
			Marshaler.Read(message,out job_index);
			string uuid;		// 이 캐릭터에 할당된 고유 번호
			Marshaler.Read(message,out uuid);
			int number;		// 유저의 고유 번호. 무조건 서버에서 세팅 후 전송한다.
			Marshaler.Read(message,out number);
			long account;		// 이 캐릭터의 소유 계정
			// account is a 64-bit long while number just above is a 32-bit int. Swapping either
			// type would shift every field read after it.
			Marshaler.Read(message,out account);
			string pos;		// 캐릭터를 처음 생성할 때 배정될 위치 (직렬화 포멧). 던전에 들어갈 때는 서버로 보낼 필요가 없다.
			Marshaler.Read(message,out pos);
			long guild_idx;		// 유저의 가족.	
			Marshaler.Read(message,out guild_idx);
			// Called once all seven fields are consumed and before any hook or handler runs, so it
			// sees the offset sitting just past guild_idx. Every case in this switch passes
			// String.Empty as its second argument.
			core.PostCheckReadMessage(message, String.Empty);
			// The description is built only while this flag is set; with it off, none of the
			// Convert.ToString calls below run.
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// Each field is converted and followed by a comma, the last one included. For
				// example, job_index 3 and number 17 add "3," and "17,". A null string field adds
				// just ",", because Convert.ToString returns the null itself and concatenation
				// treats it as empty.
				desc += Convert.ToString(name) + ",";
				desc += Convert.ToString(job_index) + ",";
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(number) + ",";
				desc += Convert.ToString(account) + ",";
				desc += Convert.ToString(pos) + ",";
				desc += Convert.ToString(guild_idx) + ",";
				// The call name passed is empty, so a listener can tell calls apart only by the
				// explicit rmiID.
				NotifyCallFromStub((RmiID)2001, String.Empty, desc);
			}
			// Each summary is a new object. The before-summary has no elapsed time and is raised
			// before the clock starts.
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2001;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			// The clock starts only after the before-hook returns. elapsedTime therefore covers
			// the handler and, when it answers false, the warning as well, but not the
			// before-hook.
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler receives remote and the context first, then the seven fields in read
			// order. Its bool answer only controls the warning below; it does not change what this
			// method returns.
			bool __result = C2SCharacterJoin.Invoke(remote,rmiContext,name,job_index, uuid,number,account,pos,guild_idx);
			// A false answer produces only a warning. The message still counts as handled, and the
			// method goes on to return true.
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			// The profiling flag is read a second time here. A handler that flips it therefore
			// decides whether an after-summary is raised, whether or not a before-summary was.
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2001;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// The difference of two GetTimeMs readings. For example, 5000 at the start and
				// 5012 now give 12.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		// break leads to the final return true. The read offset stays just after the last field
		// read.
		break;
		// 2002 reads four fields: a SyncClient.Uuid, an int through the unqualified Marshaler,
		// then two SyncClient.JVector3 values. The int sits between the Uuid and the vectors, so
		// the sender must write it in that slot.
		case(RmiID)2002:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 이동을 명령할 Character의 Uuid
			// The Uuid and both vectors use SyncClient.Marshaler overloads while move_type uses
			// the unqualified one. Each field takes one Read from the shared message.
			SyncClient.Marshaler.Read(message,out uuid);
			int move_type;		// 이동 방식 종류
			Marshaler.Read(message,out move_type);
			SyncClient.JVector3 pos;		// 이동할 현재위치
			SyncClient.Marshaler.Read(message,out pos);
			SyncClient.JVector3 direction;		// 이동할 방향
			SyncClient.Marshaler.Read(message,out direction);
			// Runs after direction, the last of the four fields, and before either hook sees the
			// values.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(move_type) + ",";
				// With move_type 2, the description is the uuid's text and a comma, then "2,",
				// then the text of each vector followed by a comma.
				desc += Convert.ToString(pos) + ",";
				desc += Convert.ToString(direction) + ",";
				NotifyCallFromStub((RmiID)2002, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2002;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The four fields follow remote and the context in read order. C2SClientMove's answer
			// only decides the warning.
			bool __result = C2SClientMove.Invoke(remote,rmiContext,uuid, move_type, pos, direction);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2002;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				// Elapsed time here spans the C2SClientMove call and any warning it triggered.
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2003 carries a single SyncClient.Uuid and nothing else, so the post-read check comes
		// right after one Read.
		case(RmiID)2003:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 칼집넣기를 명령할 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			// The offset now sits just past the uuid, the only field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// The description is the uuid's text plus a trailing comma.
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2003, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2003;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SClientOut receives only remote, the context and the uuid.
			bool __result = C2SClientOut.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2003;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Covers the period from the reading taken just before C2SClientOut to now,
				// warning included when it fired.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2004 has the same one-Uuid layout as 2003 but is routed to C2SClientJump. Nothing in the
		// payload tells the two apart; only the ID does.
		case(RmiID)2004:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 점프를 명령할 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			// Runs directly after the single uuid read, as in 2003.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2004, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2004;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Same argument shape as 2003: remote, the context and the uuid.
			bool __result = C2SClientJump.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2004;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2005 reads a SyncClient.Uuid, then a bool through the unqualified Marshaler. The bool is
		// the last field, so the post-read check follows it.
		case(RmiID)2005:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 비행여부를 지정할 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			bool fly;		// 플라이 여부
			Marshaler.Read(message,out fly);
			// Placed after fly, so the check sees both fields consumed.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// Convert.ToString on a bool gives "True" or "False". A true flag therefore makes
				// the description the uuid's text, a comma, then "True,".
				desc += Convert.ToString(fly) + ",";
				NotifyCallFromStub((RmiID)2005, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2005;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// fly is passed after the uuid, matching the read order.
			bool __result = C2SClientFly.Invoke(remote,rmiContext,uuid, fly);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2005;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2006 reads a Uuid followed by two ints, map_idx and then return_point_idx. If the sender
		// swapped them, both would still decode, with their values exchanged and no error raised.
		case(RmiID)2006:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 부활을 명령할 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int map_idx;		// 캐릭터를 부활 시킬 맵 인덱스
			Marshaler.Read(message,out map_idx);
			int return_point_idx;		// 캐릭터를 부활 시킬 부활위치 인덱스
			Marshaler.Read(message,out return_point_idx);
			// Runs after return_point_idx, the third and last field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(map_idx) + ",";
				// map_idx 4 and return_point_idx 2 give the uuid's text and a comma, followed by
				// "4,2,".
				desc += Convert.ToString(return_point_idx) + ",";
				NotifyCallFromStub((RmiID)2006, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2006;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// This decoder checks neither index against any range; C2SClientRevive gets them
			// exactly as read.
			bool __result = C2SClientRevive.Invoke(remote,rmiContext,uuid, map_idx, return_point_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2006;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2007 reads a Uuid and one int, stance_index. RmiID 2041 has the identical layout but is
		// dispatched to C2SChangeWeaponStance rather than C2SChangeStance.
		case(RmiID)2007:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 스탠스전환을 하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int stance_index;		// 바뀔 스탠스의 인덱스
			Marshaler.Read(message,out stance_index);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// stance_index 1 adds "1," after the uuid's text.
				desc += Convert.ToString(stance_index) + ",";
				NotifyCallFromStub((RmiID)2007, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2007;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the RmiID, not the payload, selects this handler over the 2041 one.
			bool __result = C2SChangeStance.Invoke(remote,rmiContext,uuid, stance_index);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2007;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2008 reads six fields: two Uuids, two JVector3 values, an int and a third JVector3.
		// spell_type sits between direction and target_pos and is the only field here read with
		// the unqualified Marshaler.
		case(RmiID)2008:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid caster;		// 술팅을 시전할 타워 애완몹의 Uuid 
			SyncClient.Marshaler.Read(message,out caster);
			SyncClient.Uuid target;		// 술팅을 시전할 타워 애완몹의 Uuid
			// target is read every time, whatever spell_type holds. The sender must always write
			// it, or every later field would be misaligned.
			SyncClient.Marshaler.Read(message,out target);
			SyncClient.JVector3 pos;		// 타겟을 지정하여 시전하는 스펠인 경우에만 타겟의 현재 위치를 전송한다.
			SyncClient.Marshaler.Read(message,out pos);
			SyncClient.JVector3 direction;		// 타겟을 지정하여 시전하는 스펠인 경우에는 타겟을 바라보는 방향을, 
			SyncClient.Marshaler.Read(message,out direction);
			int spell_type;		// 스펠 종류
			Marshaler.Read(message,out spell_type);
			SyncClient.JVector3 target_pos;		// 타겟 지정없이 시전하는 스펠인 경우에는 캐릭터의 바라보는 방향을 전송한다. (Enum. UseSpellTargetType 참고)
			// target_pos is read after spell_type, making it the last field before the post-read
			// check.
			SyncClient.Marshaler.Read(message,out target_pos);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(caster) + ",";
				desc += Convert.ToString(target) + ",";
				desc += Convert.ToString(pos) + ",";
				desc += Convert.ToString(direction) + ",";
				// spell_type 7 contributes "7," between the direction text and the target_pos
				// text.
				desc += Convert.ToString(spell_type) + ",";
				desc += Convert.ToString(target_pos) + ",";
				NotifyCallFromStub((RmiID)2008, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2008;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Six payload arguments follow remote and the context, in exactly the read order.
			bool __result = C2SSpellUse.Invoke(remote,rmiContext,caster, target, pos, direction, spell_type, target_pos);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2008;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2009 reads only a caster Uuid and an int spell_type. It is a two-field subset of 2008,
		// without the target or any vector.
		case(RmiID)2009:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid caster;		// 스펠 캔슬을 요청한 타워 애완몹의 Uuid 
			SyncClient.Marshaler.Read(message,out caster);
			int spell_type;		// 배우다 만 스펠의 종류
			Marshaler.Read(message,out spell_type);
			// Runs after spell_type, the second and last field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(caster) + ",";
				// spell_type 7 gives the caster's text and a comma, followed by "7,".
				desc += Convert.ToString(spell_type) + ",";
				NotifyCallFromStub((RmiID)2009, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2009;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SSpellCancel gets the caster first, then spell_type.
			bool __result = C2SSpellCancel.Invoke(remote,rmiContext,caster, spell_type);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2009;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2010 reads its int before its Uuid: return_map_idx comes first, then the
		// SyncClient.Uuid. A sender that writes the Uuid first would misalign both fields.
		case(RmiID)2010:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int return_map_idx;		// 복귀할 맵 루프 인덱스
			Marshaler.Read(message,out return_map_idx);
			SyncClient.Uuid uuid;		// 요청한 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			// Runs once the uuid, the second field, has been read.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// The description keeps the wire order and starts with the index. A value of 3
				// gives "3," followed by the uuid's text and a comma.
				desc += Convert.ToString(return_map_idx) + ",";
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2010, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2010;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler also receives the index before the uuid.
			bool __result = C2SStorageList.Invoke(remote,rmiContext,return_map_idx, uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2010;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2011 carries one SyncClient.Uuid, named requester instead of uuid. It has the same
		// single-field shape as 2003.
		case(RmiID)2011:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 정보를 요청한 Character  
			SyncClient.Marshaler.Read(message,out requester);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// The description holds only the requester's text and a comma.
				desc += Convert.ToString(requester) + ",";
				NotifyCallFromStub((RmiID)2011, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2011;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SUserInfo receives remote, the context and requester only.
			bool __result = C2SUserInfo.Invoke(remote,rmiContext,requester);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2011;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2012 reads a Uuid, then four ints in the order from_idx, to_idx, parts_type,
		// inven_pos_idx. Since all four are plain ints, a reordering on either side would go
		// undetected here.
		case(RmiID)2012:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 교환을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_idx;		// 해제할 인덱스
			Marshaler.Read(message,out from_idx);
			int to_idx;		// 장착할 인덱스
			Marshaler.Read(message,out to_idx);
			int parts_type;		// 아이템 종류
			Marshaler.Read(message,out parts_type);
			int inven_pos_idx;		// 장착할 아이템 위치
			Marshaler.Read(message,out inven_pos_idx);
			// The offset is now past inven_pos_idx, the fifth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_idx) + ",";
				desc += Convert.ToString(to_idx) + ",";
				desc += Convert.ToString(parts_type) + ",";
				// Values 0, 5, 2 and 9 give the uuid's text and a comma, followed by "0,5,2,9,".
				desc += Convert.ToString(inven_pos_idx) + ",";
				NotifyCallFromStub((RmiID)2012, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2012;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The four ints are passed to C2SItemSwap in read order after the uuid.
			bool __result = C2SItemSwap.Invoke(remote,rmiContext,uuid, from_idx, to_idx, parts_type, inven_pos_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2012;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2013 reads a Uuid, then slot_type, then inven_pos_idx. 2014 and 2047 use the same
		// Uuid-int-int shape but reach different handlers.
		case(RmiID)2013:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 사용을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int slot_type;		// 사용할 인덱스 유형
			Marshaler.Read(message,out slot_type);
			int inven_pos_idx;		// 사요할 아이템 위치
			Marshaler.Read(message,out inven_pos_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(slot_type) + ",";
				// slot_type 1 and inven_pos_idx 12 produce "1,12," after the uuid's text.
				desc += Convert.ToString(inven_pos_idx) + ",";
				NotifyCallFromStub((RmiID)2013, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2013;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SItemUse gets the three fields in read order.
			bool __result = C2SItemUse.Invoke(remote,rmiContext,uuid, slot_type, inven_pos_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2013;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2014 decodes exactly like 2013, a Uuid and two ints, and differs only in the handler it
		// calls.
		case(RmiID)2014:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 사용 해제를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int slot_type;		// 사용 해제된 인덱스 유형
			Marshaler.Read(message,out slot_type);
			int inven_pos_idx;		// 사용 해제된 아이템 위치
			Marshaler.Read(message,out inven_pos_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(slot_type) + ",";
				// slot_type 1 and inven_pos_idx 12 again give "1,12," after the uuid's text.
				desc += Convert.ToString(inven_pos_idx) + ",";
				NotifyCallFromStub((RmiID)2014, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2014;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// slot_type and inven_pos_idx are passed unchanged to C2SItemRelease.
			bool __result = C2SItemRelease.Invoke(remote,rmiContext,uuid, slot_type, inven_pos_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2014;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2015 reads a Uuid and two ints named from_idx and to_idx. Both are taken as plain ints,
		// with no check here that either is a valid position or count.
		case(RmiID)2015:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 폐기를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_idx;		// 장착 되었던 아이템의 인벤 위치
			Marshaler.Read(message,out from_idx);
			int to_idx;		// 폐기할 아이템 수량
			Marshaler.Read(message,out to_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_idx) + ",";
				// from_idx 4 and to_idx 1 append "4,1," after the uuid's text.
				desc += Convert.ToString(to_idx) + ",";
				NotifyCallFromStub((RmiID)2015, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2015;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Goes to C2SItemAging, with from_idx before to_idx.
			bool __result = C2SItemAging.Invoke(remote,rmiContext,uuid, from_idx, to_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2015;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2016 has the same Uuid-int-int layout as 2015, with the same parameter names. Only its
		// RmiID tells it apart from 2015.
		case(RmiID)2016:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 폐기를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_idx;		// 원본 아이템의 인덱스
			Marshaler.Read(message,out from_idx);
			int to_idx;		// 원본 아이템을 이팩트를 주어 부활시킴
			Marshaler.Read(message,out to_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_idx) + ",";
				// Built the same way as in 2015; from_idx 4 and to_idx 1 again append "4,1,".
				desc += Convert.ToString(to_idx) + ",";
				NotifyCallFromStub((RmiID)2016, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2016;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SItemRebirth receives uuid, from_idx and to_idx.
			bool __result = C2SItemRebirth.Invoke(remote,rmiContext,uuid, from_idx, to_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2016;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2017 reads a Uuid, an int idx, then a List<int> through a SyncClient.Marshaler overload.
		// This call has no separate count field.
		case(RmiID)2017:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 분해를  요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int idx;		// 원본 아이템의 인덱스
			Marshaler.Read(message,out idx);
			List<int> ary_remove_idx;		// 분해될 아이템들의 인벤위치들. 중첩된 수량 아이템은 각각 이 배열에 넣어서 한꺼번에 보낸다.
			SyncClient.Marshaler.Read(message,out ary_remove_idx);
			// Runs after the list, so the check sees the offset past whatever the list read
			// consumed.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(idx) + ",";
				// Convert.ToString on a List<int> returns the list's type name, not its elements.
				// This part of the description never shows the indices that were sent.
				desc += Convert.ToString(ary_remove_idx) + ",";
				NotifyCallFromStub((RmiID)2017, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2017;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The list object produced by Read is passed as is, so the handler holds the same
			// instance.
			bool __result = C2SItemDisassemble.Invoke(remote,rmiContext,uuid, idx, ary_remove_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2017;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2018 reads a Uuid and three ints: from_idx, from_idx2 and target_slot_idx. 2019 repeats
		// this layout for C2SItemEnchant.
		case(RmiID)2018:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 강화를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_idx;		// 강화 재료 1번 아이템의 인덱스(일반)
			Marshaler.Read(message,out from_idx);
			int from_idx2;		// 강화 재료 2번 아이템의 인덱스 - 강화오브 + 강화몹젬을 사용할 경우 강화몹젬
			Marshaler.Read(message,out from_idx2);
			int target_slot_idx;		// 강화 재료로 들어 간 Slot_type --> 고급장비인 경우에는 강화 슬롯별 인덱스가 전달된다.
			Marshaler.Read(message,out target_slot_idx);
			// Runs after target_slot_idx, the fourth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_idx) + ",";
				desc += Convert.ToString(from_idx2) + ",";
				// Values 10, 11 and 0 give the uuid's text and a comma, followed by "10,11,0,".
				desc += Convert.ToString(target_slot_idx) + ",";
				NotifyCallFromStub((RmiID)2018, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2018;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// All three ints reach C2SItemEnhance in read order.
			bool __result = C2SItemEnhance.Invoke(remote,rmiContext,uuid, from_idx, from_idx2, target_slot_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2018;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2019 decodes the same four fields as 2018; only the dispatch target differs.
		case(RmiID)2019:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 고급장비 강화를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_idx;		// 강화 재료 1번 아이템의 인덱스(일반)
			Marshaler.Read(message,out from_idx);
			int from_idx2;		// 강화 재료 2번 아이템의 인덱스 - 강화오브 + 강화몹젬을 사용할 경우 강화몹젬
			Marshaler.Read(message,out from_idx2);
			int target_slot_idx;		// 강화 재료로 들어 간 Slot_type --> 고급장비인 경우에는 강화 슬롯별 인덱스가 전달된다.
			Marshaler.Read(message,out target_slot_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_idx) + ",";
				desc += Convert.ToString(from_idx2) + ",";
				// Same shape as in 2018: values 10, 11 and 0 append "10,11,0,".
				desc += Convert.ToString(target_slot_idx) + ",";
				NotifyCallFromStub((RmiID)2019, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2019;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SItemEnchant receives the same argument list that C2SItemEnhance receives for
			// 2018.
			bool __result = C2SItemEnchant.Invoke(remote,rmiContext,uuid, from_idx, from_idx2, target_slot_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2019;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2020 reads a Uuid, two ints and a bool named b_lock. 2028 also has a b_lock but reads it
		// as an int, so the two calls expect different encodings for the same name.
		case(RmiID)2020:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 잠금/해제를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int slot_type;		// 아이템의 Slot type
			Marshaler.Read(message,out slot_type);
			int idx;		// 원본 아이템의 인덱스
			Marshaler.Read(message,out idx);
			bool b_lock;		// 잠금 / 해제 여부
			Marshaler.Read(message,out b_lock);
			// Runs after b_lock, the fourth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(slot_type) + ",";
				desc += Convert.ToString(idx) + ",";
				// A true b_lock is written as "True," at the end of the description.
				desc += Convert.ToString(b_lock) + ",";
				NotifyCallFromStub((RmiID)2020, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2020;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// b_lock reaches C2SItemLocked as a bool, after slot_type and idx.
			bool __result = C2SItemLocked.Invoke(remote,rmiContext,uuid, slot_type, idx, b_lock);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2020;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2021 reads a Uuid and a single int, idx.
		case(RmiID)2021:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 해당 도감 페이지를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int idx;		// 도감 페이지 인덱스
			Marshaler.Read(message,out idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// idx 3 gives the uuid's text and a comma, followed by "3,".
				desc += Convert.ToString(idx) + ",";
				NotifyCallFromStub((RmiID)2021, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2021;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SIllustratedBook receives the uuid and idx.
			bool __result = C2SIllustratedBook.Invoke(remote,rmiContext,uuid, idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2021;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2022 reads a Uuid, then page_idx, then usage_index. 2052 sends the same Uuid and
		// page_idx prefix but stops after it.
		case(RmiID)2022:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 해당 도감 페이지를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int page_idx;		// 도감 페이지 인덱스
			Marshaler.Read(message,out page_idx);
			int usage_index;		// 도감 슬롯 인덱스
			Marshaler.Read(message,out usage_index);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(page_idx) + ",";
				// page_idx 2 with usage_index 5 gives "2,5," after the uuid's text.
				desc += Convert.ToString(usage_index) + ",";
				NotifyCallFromStub((RmiID)2022, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2022;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Both indices go to C2SUseIllustratedBookPage in read order.
			bool __result = C2SUseIllustratedBookPage.Invoke(remote,rmiContext,uuid, page_idx, usage_index);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2022;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2023 reads a Uuid, then two ints, strength before intelligence. Both are signed ints,
		// and this decoder passes any value through unchanged.
		case(RmiID)2023:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 포인트 분배를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int strength;		// 힘 포인트
			Marshaler.Read(message,out strength);
			int intelligence;		// 지능 포인트
			Marshaler.Read(message,out intelligence);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(strength) + ",";
				// strength 3 and intelligence 0 append "3,0,".
				desc += Convert.ToString(intelligence) + ",";
				NotifyCallFromStub((RmiID)2023, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2023;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SAddStatPoint gets the two amounts in read order.
			bool __result = C2SAddStatPoint.Invoke(remote,rmiContext,uuid, strength, intelligence);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2023;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2024 carries a single Uuid.
		case(RmiID)2024:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 포인트 리셋 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// The description holds only the uuid's text and a comma.
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2024, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2024;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SResetStatPoint receives only remote, the context and the uuid.
			bool __result = C2SResetStatPoint.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2024;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2025 reads two SyncClient.Uuid values back to back, then an int quest_idx. 2026 and 2027
		// use the identical three-field layout.
		case(RmiID)2025:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 퀘스트를 시작하려는 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid quest_uuid;		// 퀘스트의 고유 번호
			// With two Uuids in a row, a sender that swapped them would still decode cleanly, just
			// with the roles exchanged.
			SyncClient.Marshaler.Read(message,out quest_uuid);
			int quest_idx;		// 퀘스트의 인덱스
			Marshaler.Read(message,out quest_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(quest_uuid) + ",";
				// quest_idx 42 ends the description with "42,".
				desc += Convert.ToString(quest_idx) + ",";
				NotifyCallFromStub((RmiID)2025, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2025;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SQuestStart receives both Uuids, then quest_idx.
			bool __result = C2SQuestStart.Invoke(remote,rmiContext,uuid, quest_uuid, quest_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2025;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2026 has the same Uuid-Uuid-int layout as 2025 and dispatches to C2SQuestEnd.
		case(RmiID)2026:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 퀘스트를 종료하려는 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid quest_uuid;		// 퀘스트의 고유 번호
			SyncClient.Marshaler.Read(message,out quest_uuid);
			int quest_idx;		// 퀘스트의 인덱스
			Marshaler.Read(message,out quest_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(quest_uuid) + ",";
				// quest_idx 42 ends this description with "42," as well.
				desc += Convert.ToString(quest_idx) + ",";
				NotifyCallFromStub((RmiID)2026, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2026;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The arguments mirror 2025: uuid, quest_uuid, quest_idx.
			bool __result = C2SQuestEnd.Invoke(remote,rmiContext,uuid, quest_uuid, quest_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2026;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2027 repeats that three-field layout a third time, here for C2SQuestCancel.
		case(RmiID)2027:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 퀘스트를 취소하려는 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid quest_uuid;		// 퀘스트의 고유 번호
			SyncClient.Marshaler.Read(message,out quest_uuid);
			int quest_idx;		// 퀘스트의 인덱스
			Marshaler.Read(message,out quest_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(quest_uuid) + ",";
				// The format is the same as 2025 and 2026: two Uuid texts, then the index, each
				// followed by a comma.
				desc += Convert.ToString(quest_idx) + ",";
				NotifyCallFromStub((RmiID)2027, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2027;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SQuestCancel receives the three fields in read order.
			bool __result = C2SQuestCancel.Invoke(remote,rmiContext,uuid, quest_uuid, quest_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2027;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2028 reads a Uuid, an int quest_idx, then b_lock as an int, unlike 2020 where b_lock is
		// a bool. The sender must write a full int here.
		case(RmiID)2028:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 퀘스트를 잠금/ 해제 하려는 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int quest_idx;		// 퀘스트의 인덱스
			Marshaler.Read(message,out quest_idx);
			int b_lock;		// 퀘스트 잠금 / 해제 여부
			Marshaler.Read(message,out b_lock);
			// Runs after the int b_lock, the third field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(quest_idx) + ",";
				// Because b_lock is an int, the description shows a number such as "1," rather
				// than "True,".
				desc += Convert.ToString(b_lock) + ",";
				NotifyCallFromStub((RmiID)2028, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2028;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SQuestLock receives b_lock as an int.
			bool __result = C2SQuestLock.Invoke(remote,rmiContext,uuid, quest_idx, b_lock);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2028;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2029 reads a Uuid, then six ints: main_slot_type, main_idx, from_idx, from_idx2,
		// make_idx and make_param. That is the most plain ints of any call in this switch.
		case(RmiID)2029:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 조합을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int main_slot_type;		// 재료가 되는 아이템의 SlotType
			Marshaler.Read(message,out main_slot_type);
			int main_idx;		// 재료가 되는 아이템의 인덱스
			Marshaler.Read(message,out main_idx);
			int from_idx;		// Make시 필요한 서브 아이템 1번의 인덱스
			Marshaler.Read(message,out from_idx);
			int from_idx2;		// Make시 필요한 서브 아이템 2번의 인덱스
			Marshaler.Read(message,out from_idx2);
			int make_idx;		// 생성될 아이템 인덱스
			Marshaler.Read(message,out make_idx);
			int make_param;
			// make_param is the last field, so the post-read check comes straight after it.
			Marshaler.Read(message,out make_param);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(main_slot_type) + ",";
				desc += Convert.ToString(main_idx) + ",";
				desc += Convert.ToString(from_idx) + ",";
				desc += Convert.ToString(from_idx2) + ",";
				desc += Convert.ToString(make_idx) + ",";
				// Values 1 through 6 in field order give the uuid's text and a comma, followed by
				// "1,2,3,4,5,6,".
				desc += Convert.ToString(make_param) + ",";
				NotifyCallFromStub((RmiID)2029, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2029;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// All six ints follow the uuid in read order.
			bool __result = C2SItemMake.Invoke(remote,rmiContext,uuid, main_slot_type, main_idx, from_idx, from_idx2, make_idx, make_param);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2029;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2030 reads a Uuid and three ints: promotion, sign_up_param1 and sign_up_param2.
		case(RmiID)2030:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드전에 참가 신청을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int promotion;		// 일반 가입을 했는지 승급 가입을 했는지 여부
			Marshaler.Read(message,out promotion);
			int sign_up_param1;
			Marshaler.Read(message,out sign_up_param1);
			int sign_up_param2;
			Marshaler.Read(message,out sign_up_param2);
			// Runs after sign_up_param2, the fourth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(promotion) + ",";
				desc += Convert.ToString(sign_up_param1) + ",";
				// promotion 0 with params 7 and 8 gives "0,7,8," after the uuid's text.
				desc += Convert.ToString(sign_up_param2) + ",";
				NotifyCallFromStub((RmiID)2030, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2030;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SSignUpGameRoom receives promotion and both params in read order.
			bool __result = C2SSignUpGameRoom.Invoke(remote,rmiContext,uuid, promotion, sign_up_param1, sign_up_param2);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2030;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2031 reads a Uuid, then a long target_player_account, then an int target_player_number.
		// The long comes first, so its width decides where the int starts.
		case(RmiID)2031:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드전에 참가 신청을 수락한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			long target_player_account;		// 수락할 신청자의 계정
			Marshaler.Read(message,out target_player_account);
			int target_player_number;		// 수락할 신청자의 번호
			Marshaler.Read(message,out target_player_number);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(target_player_account) + ",";
				// An account of 100000000000 and a number of 3 give "100000000000,3," after the
				// uuid's text; the long prints in full.
				desc += Convert.ToString(target_player_number) + ",";
				NotifyCallFromStub((RmiID)2031, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2031;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The long and the int keep their read order in the handler call.
			bool __result = C2SAcceptGameRoom.Invoke(remote,rmiContext,uuid, target_player_account, target_player_number);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2031;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2032 reads a Uuid and one int, promotion: the same promotion field that 2030 sends,
		// without its two params.
		case(RmiID)2032:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드전에 참가 신청 취소를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int promotion;		// 일반 신청을 했는지 승급 신청을 했는지 여부
			Marshaler.Read(message,out promotion);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// promotion 1 appends "1," after the uuid's text.
				desc += Convert.ToString(promotion) + ",";
				NotifyCallFromStub((RmiID)2032, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2032;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCancelSignUpGameRoom receives uuid and promotion.
			bool __result = C2SCancelSignUpGameRoom.Invoke(remote,rmiContext,uuid, promotion);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2032;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2033 carries just the Uuid.
		case(RmiID)2033:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드전에 나가기를  요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2033, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2033;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SOutGameRoom receives remote, the context and the uuid only.
			bool __result = C2SOutGameRoom.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2033;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2034 reads two Uuids, the requester and then party_uuid. 2035 has the same layout.
		case(RmiID)2034:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 파티 생성을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid party_uuid;		// 생성될 파티의 uuid
			SyncClient.Marshaler.Read(message,out party_uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description holds both Uuid texts, each followed by a comma.
				desc += Convert.ToString(party_uuid) + ",";
				NotifyCallFromStub((RmiID)2034, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2034;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCreateParty receives the two Uuids in read order.
			bool __result = C2SCreateParty.Invoke(remote,rmiContext,uuid, party_uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2034;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2035 decodes the same two Uuids as 2034 and calls C2SInviteParty instead.
		case(RmiID)2035:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 파티  초대를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid party_uuid;		// 초대 시 확인용 파티의 uuid
			SyncClient.Marshaler.Read(message,out party_uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(party_uuid) + ",";
				NotifyCallFromStub((RmiID)2035, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2035;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The argument order matches 2034: uuid, then party_uuid.
			bool __result = C2SInviteParty.Invoke(remote,rmiContext,uuid, party_uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2035;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2036 reads one Uuid.
		case(RmiID)2036:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 파티 탈퇴를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2036, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2036;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SOutParty receives remote, the context and the uuid.
			bool __result = C2SOutParty.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2036;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2037 reads two Uuids, then a bool accept through the unqualified Marshaler.
		case(RmiID)2037:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 초대 수락을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid party_uuid;		// 타겟이 되는 파티의 uuid
			SyncClient.Marshaler.Read(message,out party_uuid);
			bool accept;		// 수락 예/아니오
			Marshaler.Read(message,out accept);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(party_uuid) + ",";
				// accept false ends the description with "False,".
				desc += Convert.ToString(accept) + ",";
				NotifyCallFromStub((RmiID)2037, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2037;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SAcceptParty receives both Uuids, then the bool.
			bool __result = C2SAcceptParty.Invoke(remote,rmiContext,uuid, party_uuid, accept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2037;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2038 reads a Uuid and three ints: from_slot_idx, from_item_index and to_amount.
		case(RmiID)2038:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 판매를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int from_slot_idx;		// 판매할 item의 인벤 인덱스
			Marshaler.Read(message,out from_slot_idx);
			int from_item_index;		// 판매할 아이템의 Table Index
			Marshaler.Read(message,out from_item_index);
			int to_amount;		// 판매할 수량
			// to_amount is a signed int read as is. This decoder rejects neither zero nor negative
			// counts.
			Marshaler.Read(message,out to_amount);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(from_slot_idx) + ",";
				desc += Convert.ToString(from_item_index) + ",";
				// Slot 4, index 1001 and amount 3 give "4,1001,3," after the uuid's text.
				desc += Convert.ToString(to_amount) + ",";
				NotifyCallFromStub((RmiID)2038, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2038;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SItemSell receives the three ints in read order.
			bool __result = C2SItemSell.Invoke(remote,rmiContext,uuid, from_slot_idx, from_item_index, to_amount);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2038;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2039 reads a Uuid, an int elem_cnt, then a List<int>. elem_cnt is a separate field and
		// is not compared with the list's size here.
		case(RmiID)2039:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 다수의 아이템 판매를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int elem_cnt;		// 판매할 전체 타입 개수
			Marshaler.Read(message,out elem_cnt);
			List<int> list_Idx;		// 판매할 인벤 슬롯 인덱스 리스트
			SyncClient.Marshaler.Read(message,out list_Idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(elem_cnt) + ",";
				// The list again renders as its type name, so elem_cnt is the only count visible
				// in the description.
				desc += Convert.ToString(list_Idx) + ",";
				NotifyCallFromStub((RmiID)2039, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2039;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// elem_cnt and the list are both passed on; any consistency between them is left to
			// C2SItemSellList.
			bool __result = C2SItemSellList.Invoke(remote,rmiContext,uuid, elem_cnt, list_Idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2039;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2040 reads a Uuid and an int, emotion_index.
		case(RmiID)2040:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 감정 표현을 하려는 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int emotion_index;		// 감정표현의 종류
			Marshaler.Read(message,out emotion_index);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// emotion_index 5 appends "5," after the uuid's text.
				desc += Convert.ToString(emotion_index) + ",";
				NotifyCallFromStub((RmiID)2040, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2040;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SEmotion receives uuid and emotion_index.
			bool __result = C2SEmotion.Invoke(remote,rmiContext,uuid, emotion_index);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2040;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2041 decodes like 2007, a Uuid and an int stance_index, but dispatches to
		// C2SChangeWeaponStance.
		case(RmiID)2041:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 스탠스전환을 하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int stance_index;		// 바뀔 스탠스의 인덱스
			Marshaler.Read(message,out stance_index);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// As in 2007, stance_index 1 gives "1," after the uuid's text.
				desc += Convert.ToString(stance_index) + ",";
				NotifyCallFromStub((RmiID)2041, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2041;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Reached only through ID 2041, even though the payload is identical to 2007.
			bool __result = C2SChangeWeaponStance.Invoke(remote,rmiContext,uuid, stance_index);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2041;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2042 reads a Uuid, map_idx, then way_point_idx. It has the same Uuid-int-int shape as
		// 2006, with different names and a different handler.
		case(RmiID)2042:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 웨이 포인트로 이동하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int map_idx;		// 목적지 맵 idx
			Marshaler.Read(message,out map_idx);
			int way_point_idx;		// 목적지 웨이포인트 idx
			Marshaler.Read(message,out way_point_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(map_idx) + ",";
				// map_idx 2 and way_point_idx 6 give "2,6," after the uuid's text.
				desc += Convert.ToString(way_point_idx) + ",";
				NotifyCallFromStub((RmiID)2042, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2042;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SMoveWayPoint receives the map index before the way point index.
			bool __result = C2SMoveWayPoint.Invoke(remote,rmiContext,uuid, map_idx, way_point_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2042;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2043 reads a Uuid and a single int, return_point_idx: a field of the same name that 2006
		// sends as its third field.
		case(RmiID)2043:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 웨이 포인트 귀향위치 설정을 요청한 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int return_point_idx;		// 현재 캐릭터가 서 있는 웨이포인트 idx
			Marshaler.Read(message,out return_point_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// return_point_idx 3 appends "3,".
				desc += Convert.ToString(return_point_idx) + ",";
				NotifyCallFromStub((RmiID)2043, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2043;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SSetReturnPointIdx receives uuid and return_point_idx.
			bool __result = C2SSetReturnPointIdx.Invoke(remote,rmiContext,uuid, return_point_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2043;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2044 reads a Uuid, three ints (scoreIdx, targetX, targetY), then a bool isVar. The
		// target coordinates are ints here, not a JVector3 as in 2002 and 2008.
		case(RmiID)2044:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 연주를 시행하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int scoreIdx;		// 연주(악보) idx
			Marshaler.Read(message,out scoreIdx);
			int targetX;		// 연주 목표 X
			Marshaler.Read(message,out targetX);
			int targetY;		// 연주 목표 Y
			Marshaler.Read(message,out targetY);
			bool isVar;		// ture면 연구, false면 코믹
			Marshaler.Read(message,out isVar);
			// Runs after isVar, the fifth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(scoreIdx) + ",";
				desc += Convert.ToString(targetX) + ",";
				desc += Convert.ToString(targetY) + ",";
				// scoreIdx 1, targetX 10, targetY 4 and isVar true give "1,10,4,True," after the
				// uuid's text.
				desc += Convert.ToString(isVar) + ",";
				NotifyCallFromStub((RmiID)2044, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2044;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SMusicality receives the five fields in read order.
			bool __result = C2SMusicality.Invoke(remote,rmiContext,uuid, scoreIdx, targetX, targetY, isVar);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2044;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2045 carries a single Uuid.
		case(RmiID)2045:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 사진 찍기를 하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2045, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2045;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SPicture receives remote, the context and the uuid.
			bool __result = C2SPicture.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2045;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2046 also carries a single Uuid, decoded exactly as in 2045.
		case(RmiID)2046:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 부활 로비로 이동을 하려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2046, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2046;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SReborn receives only remote, the context and the uuid.
			bool __result = C2SReborn.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2046;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2047 reads a Uuid, slot_type, then inven_pos_idx, the same layout as 2013.
		case(RmiID)2047:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 스펠 강화권을 사용한 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int slot_type;		// 강화를 부여하려는 스펠 슬롯 타입
			Marshaler.Read(message,out slot_type);
			int inven_pos_idx;		// 강화를 부여하려는 스펠의 인벤 인덱스
			Marshaler.Read(message,out inven_pos_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(slot_type) + ",";
				// slot_type 2 and inven_pos_idx 7 give "2,7," after the uuid's text.
				desc += Convert.ToString(inven_pos_idx) + ",";
				NotifyCallFromStub((RmiID)2047, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2047;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SEnhanceSpell receives the three fields in read order.
			bool __result = C2SEnhanceSpell.Invoke(remote,rmiContext,uuid, slot_type, inven_pos_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2047;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2048 reads a Uuid, then down_type as a SyncClient.JInt through SyncClient.Marshaler
		// rather than a plain int. The sender must write it in the form that overload reads.
		case(RmiID)2048:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 파이널 어택을 시전하여 쓰러지려는 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.JInt down_type;		// 파의널 어택에 맞은 종류 (Enum. UseSpellCharacterFallType 참고)
			SyncClient.Marshaler.Read(message,out down_type);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// down_type's text comes from Convert.ToString on the JInt value, so it depends on
				// that type's own ToString.
				desc += Convert.ToString(down_type) + ",";
				NotifyCallFromStub((RmiID)2048, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2048;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCharacterFall receives the JInt as read.
			bool __result = C2SCharacterFall.Invoke(remote,rmiContext,uuid, down_type);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2048;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2049 reads an int chat_type before the Uuid, then a string and a list of
		// SyncClient.AItem. Like 2010, it departs from the Uuid-first pattern.
		case(RmiID)2049:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int chat_type;		// 채팅 종류
			Marshaler.Read(message,out chat_type);
			SyncClient.Uuid cid;		// 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out cid);
			string message_str;		// 채팅 내용
			// The text goes into message_str because the name message is already taken by the
			// Message being decoded. No length or content check is applied to it here.
			Marshaler.Read(message,out message_str);
			List<SyncClient.AItem> ary_chat_item;		// 채팅 아이템
			SyncClient.Marshaler.Read(message,out ary_chat_item);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(chat_type) + ",";
				desc += Convert.ToString(cid) + ",";
				desc += Convert.ToString(message_str) + ",";
				// The item list appears in the description as its List type name, not as item
				// data.
				desc += Convert.ToString(ary_chat_item) + ",";
				NotifyCallFromStub((RmiID)2049, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2049;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// chat_type is also passed first to C2SSyncChat, matching the wire order.
			bool __result = C2SSyncChat.Invoke(remote,rmiContext,chat_type, cid, message_str, ary_chat_item);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2049;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2050 reads two Uuids, the requester and then target_uuid.
		case(RmiID)2050:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 관전자 모드를 요청한 Character의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target_uuid;		// 관전할 타겟 Character의 Uuid
			SyncClient.Marshaler.Read(message,out target_uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description holds both Uuid texts, each followed by a comma.
				desc += Convert.ToString(target_uuid) + ",";
				NotifyCallFromStub((RmiID)2050, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2050;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SAudienceMode receives the two Uuids in read order.
			bool __result = C2SAudienceMode.Invoke(remote,rmiContext,uuid, target_uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2050;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2051 reads one Uuid.
		case(RmiID)2051:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 부스트 물약을 사용한 캐릭터의 Uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2051, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2051;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SBoostUse receives remote, the context and the uuid.
			bool __result = C2SBoostUse.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2051;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2052 reads a Uuid and page_idx: the first two fields of 2022, without usage_index.
		case(RmiID)2052:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 도감 재료 아이템 정보를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int page_idx;		// 도감 페이지 인덱스
			Marshaler.Read(message,out page_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// page_idx 2 appends "2,".
				desc += Convert.ToString(page_idx) + ",";
				NotifyCallFromStub((RmiID)2052, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2052;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SStoreItemList receives the uuid and page_idx.
			bool __result = C2SStoreItemList.Invoke(remote,rmiContext,uuid, page_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2052;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2053 reads a Uuid, then PageIndex, Index and amount as ints. The capitalised names are
		// local to this case and do not affect the wire.
		case(RmiID)2053:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 아이템 교환을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int PageIndex;		// 도감 페이지 인덱스
			Marshaler.Read(message,out PageIndex);
			int Index;		// 아이템 슬롯 인덱스
			Marshaler.Read(message,out Index);
			int amount;		// 아이템 수량
			Marshaler.Read(message,out amount);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(PageIndex) + ",";
				desc += Convert.ToString(Index) + ",";
				// PageIndex 1, Index 8 and amount 20 append "1,8,20,".
				desc += Convert.ToString(amount) + ",";
				NotifyCallFromStub((RmiID)2053, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2053;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SItemBuy receives the three ints in read order.
			bool __result = C2SItemBuy.Invoke(remote,rmiContext,uuid, PageIndex, Index, amount);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2053;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2054 reads two Uuids, requester and then target. Every call from 2055 through 2060
		// begins with this same pair.
		case(RmiID)2054:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래창을 요청한 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				// The description holds the requester's text and the target's text, each followed
				// by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2054, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2054;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeStart receives requester before target.
			bool __result = C2STradeStart.Invoke(remote,rmiContext,requester, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2054;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2055 reads the requester and target Uuids, then an int accept. Unlike the bool accept
		// fields in 2037 and 2081, this one is an int.
		case(RmiID)2055:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래창을 수락하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			int accept;		// 수락 여부 게임콘스탄트 참고
			Marshaler.Read(message,out accept);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(target) + ",";
				// accept 1 shows as "1,".
				desc += Convert.ToString(accept) + ",";
				NotifyCallFromStub((RmiID)2055, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2055;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeAccept receives accept as an int.
			bool __result = C2STradeAccept.Invoke(remote,rmiContext,requester, target, accept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2055;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2056 reads the two Uuids, an int idx, then one SyncClient.AItem. It is the only call
		// here that carries a single item outside a list.
		case(RmiID)2056:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래 아이템을 등록하고자 하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			int idx;		// 트레이드를 생성하려는 아이템의 인벤위치
			Marshaler.Read(message,out idx);
			SyncClient.AItem item;		// 등록할 아이템
			SyncClient.Marshaler.Read(message,out item);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(target) + ",";
				desc += Convert.ToString(idx) + ",";
				// The item's part of the description comes from the AItem's own ToString.
				desc += Convert.ToString(item) + ",";
				NotifyCallFromStub((RmiID)2056, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2056;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeItem receives requester, target, idx and the item in read order.
			bool __result = C2STradeItem.Invoke(remote,rmiContext,requester, target, idx, item);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2056;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2057 reads the two Uuids, then a SyncClient.JInt gold, using the same JInt encoding as
		// 2048's down_type.
		case(RmiID)2057:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래 골드를 등록하고자 하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			SyncClient.JInt gold;		// 등록 Gold
			SyncClient.Marshaler.Read(message,out gold);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(target) + ",";
				// gold's text depends on the JInt type's ToString.
				desc += Convert.ToString(gold) + ",";
				NotifyCallFromStub((RmiID)2057, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2057;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeGold receives the JInt as read.
			bool __result = C2STradeGold.Invoke(remote,rmiContext,requester, target, gold);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2057;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2058 reads the two Uuids, then an int ready.
		case(RmiID)2058:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래 준비를 등록하고자 하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			int ready;		// 준비상태
			Marshaler.Read(message,out ready);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(target) + ",";
				// ready 1 appends "1," after the two Uuid texts.
				desc += Convert.ToString(ready) + ",";
				NotifyCallFromStub((RmiID)2058, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2058;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeReady receives requester, target and ready.
			bool __result = C2STradeReady.Invoke(remote,rmiContext,requester, target, ready);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2058;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2059 has the largest trade payload: two Uuids, an int success, then an item list and a
		// JInt gold for the requester, followed by the same pair for the target.
		case(RmiID)2059:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래창을 수락하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			int success;		// 성공 여부
			Marshaler.Read(message,out success);
			// The declaration and the Read share one line here, but the order is unchanged:
			// ary_requester is read right after success.
			List<SyncClient.AItem> ary_requester; SyncClient.Marshaler.Read(message,out ary_requester);		// 요청자의 받을 아이템 목록
			SyncClient.JInt gold_requester;		// 요청자의 거래 골드
			SyncClient.Marshaler.Read(message,out gold_requester);
			// The target's list is read only after gold_requester, so the two list-and-gold pairs
			// alternate rather than both lists coming first.
			List<SyncClient.AItem> ary_target; SyncClient.Marshaler.Read(message,out ary_target);		// 대상의 받을 아이템 목록
			SyncClient.JInt gold_target;		// 대상의 거래 골드
			SyncClient.Marshaler.Read(message,out gold_target);
			// Runs after gold_target, the seventh and last field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(target) + ",";
				desc += Convert.ToString(success) + ",";
				desc += Convert.ToString(ary_requester) + ",";
				desc += Convert.ToString(gold_requester) + ",";
				desc += Convert.ToString(ary_target) + ",";
				// Both lists render as type names, while the two JInt values use their own
				// ToString.
				desc += Convert.ToString(gold_target) + ",";
				NotifyCallFromStub((RmiID)2059, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2059;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Seven payload arguments are passed in read order after remote and the context.
			bool __result = C2STradeComplete.Invoke(remote,rmiContext,requester, target, success, ary_requester, gold_requester, ary_target, gold_target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2059;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2060 reads only the requester and target Uuids, the pair that opens every trade call.
		case(RmiID)2060:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid requester;		// 거래창을 수락하는 캐릭터 
			SyncClient.Marshaler.Read(message,out requester);
			SyncClient.Uuid target;		// 거래 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(requester) + ",";
				// The description is the two Uuid texts, each followed by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2060, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2060;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2STradeFail receives requester and target only.
			bool __result = C2STradeFail.Invoke(remote,rmiContext,requester, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2060;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2061 reads one Uuid. 2065, 2069, 2070, 2078, 2079 and 2080 share this one-field layout.
		case(RmiID)2061:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 친구목록 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2061, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2061;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SFriendMemberInfo receives remote, the context and the uuid.
			bool __result = C2SFriendMemberInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2061;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2062 reads a Uuid and a string name. 2066, 2068 and 2072 also send a Uuid followed by a
		// string.
		case(RmiID)2062:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 친구 추가 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			string name;		// 친구로 추가할 캐릭터 이름
			Marshaler.Read(message,out name);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// A null name still yields a trailing comma, because Convert.ToString passes the
				// null through and concatenation treats it as empty.
				desc += Convert.ToString(name) + ",";
				NotifyCallFromStub((RmiID)2062, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2062;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SInsertFriendMember receives the uuid and the name as read.
			bool __result = C2SInsertFriendMember.Invoke(remote,rmiContext,uuid, name);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2062;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2063 reads two Uuids, then a bool. The local is spelled accpet; only its third position
		// matters on the wire.
		case(RmiID)2063:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 친구 추가 수락을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid requester_uuid;		// 요청자의 Uuid
			SyncClient.Marshaler.Read(message,out requester_uuid);
			bool accpet;		// 친구 추가 수락 여부 - true면 수락
			Marshaler.Read(message,out accpet);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(requester_uuid) + ",";
				// true appears as "True," after the two Uuid texts.
				desc += Convert.ToString(accpet) + ",";
				NotifyCallFromStub((RmiID)2063, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2063;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SInsertFriendMemberAccept receives the bool last.
			bool __result = C2SInsertFriendMemberAccept.Invoke(remote,rmiContext,uuid, requester_uuid, accpet);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2063;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2064 reads two Uuids, the requester and then target.
		case(RmiID)2064:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 친구 삭제 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 삭제할 타겟의 uuid
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description is the two Uuid texts, each followed by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2064, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2064;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SDeleteFriendMember receives uuid before target.
			bool __result = C2SDeleteFriendMember.Invoke(remote,rmiContext,uuid, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2064;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2065 reads one Uuid.
		case(RmiID)2065:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 차단맴버 목록 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2065, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2065;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SBlockMemberInfo receives remote, the context and the uuid.
			bool __result = C2SBlockMemberInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2065;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2066 reads a Uuid and a string name, the same layout as 2062.
		case(RmiID)2066:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 차단 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			string name;		// 차단할 캐릭터 이름
			Marshaler.Read(message,out name);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// As in 2062, a null name contributes only ",".
				desc += Convert.ToString(name) + ",";
				NotifyCallFromStub((RmiID)2066, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2066;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SInsertBlockMember receives the uuid and the name.
			bool __result = C2SInsertBlockMember.Invoke(remote,rmiContext,uuid, name);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2066;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2067 reads two Uuids, matching the layout of 2064.
		case(RmiID)2067:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 차단 삭제 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 삭제할 타겟의 uuid
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description is the two Uuid texts, each followed by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2067, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2067;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SDeleteBlockMember receives uuid before target.
			bool __result = C2SDeleteBlockMember.Invoke(remote,rmiContext,uuid, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2067;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2068 reads a Uuid and a string name.
		case(RmiID)2068:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드 생성 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			string name;		// 생성할 길드 이름
			Marshaler.Read(message,out name);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The name is appended exactly as received, followed by a comma.
				desc += Convert.ToString(name) + ",";
				NotifyCallFromStub((RmiID)2068, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2068;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCreateGuild receives the uuid and the name.
			bool __result = C2SCreateGuild.Invoke(remote,rmiContext,uuid, name);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2068;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2069 reads one Uuid.
		case(RmiID)2069:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 길드 정보 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2069, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2069;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SGuildInfo receives remote, the context and the uuid.
			bool __result = C2SGuildInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2069;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2070 reads one Uuid, decoded exactly as in 2069.
		case(RmiID)2070:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 맴버 정보 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2070, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2070;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SGuildMemberInfo receives remote, the context and the uuid.
			bool __result = C2SGuildMemberInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2070;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2071 reads two Uuids, an int job_grade, a string nickname, then an int trend. 2077 has
		// the same five-field layout.
		case(RmiID)2071:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파원 권한위임 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 권한 위임대상 유저 uuid
			SyncClient.Marshaler.Read(message,out target);
			int job_grade;		// 문파원이 가질 새로운 직급
			Marshaler.Read(message,out job_grade);
			string nickname;		// 문파원이 가질 새로운 별칭
			// The string sits between two ints, so trend is read only after the whole nickname has
			// been consumed.
			Marshaler.Read(message,out nickname);
			int trend;		// 문파원이 가질 새로운 성향
			Marshaler.Read(message,out trend);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(target) + ",";
				desc += Convert.ToString(job_grade) + ",";
				desc += Convert.ToString(nickname) + ",";
				// job_grade 2, a nickname and trend 1 give "2,", then the nickname and a comma,
				// then "1,".
				desc += Convert.ToString(trend) + ",";
				NotifyCallFromStub((RmiID)2071, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2071;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SDoGuildAuthority receives all five fields in read order.
			bool __result = C2SDoGuildAuthority.Invoke(remote,rmiContext,uuid, target, job_grade, nickname, trend);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2071;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2072 reads a Uuid and a string name.
		case(RmiID)2072:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 이름 검색을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			string name;		// 문파 이름
			Marshaler.Read(message,out name);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The name is appended as received, followed by a comma.
				desc += Convert.ToString(name) + ",";
				NotifyCallFromStub((RmiID)2072, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2072;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SFindGuildName receives the uuid and the name.
			bool __result = C2SFindGuildName.Invoke(remote,rmiContext,uuid, name);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2072;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2073 reads a Uuid and a long target_guild_idx, a 64-bit field like guild_idx in 2001.
		case(RmiID)2073:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 정보 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			long target_guild_idx;		// 문파 인덱스
			Marshaler.Read(message,out target_guild_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// A guild index of 5 appends "5,"; larger long values print in full.
				desc += Convert.ToString(target_guild_idx) + ",";
				NotifyCallFromStub((RmiID)2073, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2073;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SGuildInfoByIdx receives the long unchanged.
			bool __result = C2SGuildInfoByIdx.Invoke(remote,rmiContext,uuid, target_guild_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2073;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2074 reads two Uuids, two strings (guild_name and job_grade), then a bool. job_grade is
		// a string here, while 2071 sends a field of the same name as an int.
		case(RmiID)2074:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 가입 수락을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid requester;		// 요청자의 Uuid
			SyncClient.Marshaler.Read(message,out requester);
			string guild_name;		// 가입을 요청한 문파의 이름
			Marshaler.Read(message,out guild_name);
			string job_grade;		// 가입할 계급 ** 가입 수락 / 거부 시 신청자에게 전송할 메시지로 쓰이도록 한다.
			Marshaler.Read(message,out job_grade);
			bool accpet;		// 수락 여부 - true면 수락
			Marshaler.Read(message,out accpet);
			// Runs after the bool, the fifth field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(requester) + ",";
				desc += Convert.ToString(guild_name) + ",";
				// Both strings are appended as received, each followed by a comma, and the bool
				// shows as "True," or "False,".
				desc += Convert.ToString(job_grade) + ",";
				desc += Convert.ToString(accpet) + ",";
				NotifyCallFromStub((RmiID)2074, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2074;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SInsertGuildMemberAccept receives the five fields in read order.
			bool __result = C2SInsertGuildMemberAccept.Invoke(remote,rmiContext,uuid, requester, guild_name, job_grade, accpet);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2074;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2075 reads two Uuids, the requester and then target.
		case(RmiID)2075:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 생성을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 신청 대상 캐릭터
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description is the two Uuid texts, each followed by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2075, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2075;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCreateFamily receives uuid before target.
			bool __result = C2SCreateFamily.Invoke(remote,rmiContext,uuid, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2075;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2076 reads two Uuids, then a bool, the same shape as 2063.
		case(RmiID)2076:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 문파 가입 수락을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid guild_uuid;		// 가입을 요청한 문파의 uuid
			SyncClient.Marshaler.Read(message,out guild_uuid);
			bool accpet;		// 수락 여부 - true면 수락
			Marshaler.Read(message,out accpet);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(guild_uuid) + ",";
				// A false answer ends the description with "False,".
				desc += Convert.ToString(accpet) + ",";
				NotifyCallFromStub((RmiID)2076, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2076;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SCreateFamilyAccept receives guild_uuid and then the bool.
			bool __result = C2SCreateFamilyAccept.Invoke(remote,rmiContext,uuid, guild_uuid, accpet);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2076;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2077 decodes the same five fields as 2071, with family_grade in the int slot where 2071
		// has job_grade.
		case(RmiID)2077:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 가족원 권한위임 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 권한 위임대상 유저 uuid
			SyncClient.Marshaler.Read(message,out target);
			int family_grade;		// 가족원이 가질 새로운 직급
			Marshaler.Read(message,out family_grade);
			string nickname;		// 가족원이 가질 새로운 별칭
			Marshaler.Read(message,out nickname);
			int trend;		// 가족원이 가질 새로운 성향
			Marshaler.Read(message,out trend);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(target) + ",";
				desc += Convert.ToString(family_grade) + ",";
				desc += Convert.ToString(nickname) + ",";
				// family_grade 2, a nickname and trend 1 give "2,", the nickname and a comma, then
				// "1,".
				desc += Convert.ToString(trend) + ",";
				NotifyCallFromStub((RmiID)2077, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2077;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SDoFamilyAuthority receives the five fields in read order.
			bool __result = C2SDoFamilyAuthority.Invoke(remote,rmiContext,uuid, target, family_grade, nickname, trend);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2077;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2078 reads one Uuid.
		case(RmiID)2078:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 가족 정보 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2078, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2078;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SFamilyInfo receives remote, the context and the uuid.
			bool __result = C2SFamilyInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2078;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2079 reads one Uuid, decoded like 2078.
		case(RmiID)2079:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 가족원 정보 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2079, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2079;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SFamilyMemberInfo receives remote, the context and the uuid.
			bool __result = C2SFamilyMemberInfo.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2079;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2080 reads one Uuid.
		case(RmiID)2080:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 서버 시간을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2080, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2080;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SNowServerTime receives only the uuid after remote and the context.
			bool __result = C2SNowServerTime.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2080;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2081 reads two Uuids, then a bool accept.
		case(RmiID)2081:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 귀환 수락을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid requester;		// 요청자 uuid
			SyncClient.Marshaler.Read(message,out requester);
			bool accept;		// 수락 여부
			Marshaler.Read(message,out accept);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(requester) + ",";
				// accept true appears as "True," after the two Uuid texts.
				desc += Convert.ToString(accept) + ",";
				NotifyCallFromStub((RmiID)2081, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2081;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SRecallAccept receives uuid, requester and accept in read order.
			bool __result = C2SRecallAccept.Invoke(remote,rmiContext,uuid, requester, accept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2081;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2082 reads a Uuid and a long account.
		case(RmiID)2082:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 투표취소를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			long account;		// 투표 취소할 유저의 계정번호
			Marshaler.Read(message,out account);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// An account of 9000000000 appends "9000000000,", which does not fit in an int but
				// prints in full as a long.
				desc += Convert.ToString(account) + ",";
				NotifyCallFromStub((RmiID)2082, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2082;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SVOTCancel receives the long unchanged.
			bool __result = C2SVOTCancel.Invoke(remote,rmiContext,uuid, account);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2082;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2083 reads a Uuid and an int, subgojuk_boss_idx. 2084 has the same layout and field
		// name.
		case(RmiID)2083:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 토벌 시작 요청을 한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int subgojuk_boss_idx;		// 몬스터 인덱스* 토벌 상황판 설정에 쓰인다.,
			Marshaler.Read(message,out subgojuk_boss_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// An index of 12 appends "12,".
				desc += Convert.ToString(subgojuk_boss_idx) + ",";
				NotifyCallFromStub((RmiID)2083, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2083;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SSubjugationStart receives the uuid and the index.
			bool __result = C2SSubjugationStart.Invoke(remote,rmiContext,uuid, subgojuk_boss_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2083;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2084 decodes exactly like 2083 and dispatches to C2SSubjugationEnd.
		case(RmiID)2084:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 토벌 종료 요청을 한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int subgojuk_boss_idx;		// 몬스터 인덱스* 토벌 상황판 설정에 쓰인다.,
			Marshaler.Read(message,out subgojuk_boss_idx);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The format is as in 2083: an index of 12 appends "12,".
				desc += Convert.ToString(subgojuk_boss_idx) + ",";
				NotifyCallFromStub((RmiID)2084, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2084;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SSubjugationEnd receives the same two arguments.
			bool __result = C2SSubjugationEnd.Invoke(remote,rmiContext,uuid, subgojuk_boss_idx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2084;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2085 reads a Uuid, then leaderboard_index, then leaderboard_section_index.
		case(RmiID)2085:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 리더보드(순위표) 데이터를 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int leaderboard_index;		// 리더보드 타입
			Marshaler.Read(message,out leaderboard_index);
			int leaderboard_section_index;		// 리더보드 섹션 타입
			Marshaler.Read(message,out leaderboard_section_index);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(leaderboard_index) + ",";
				// Values 1 and 0 give "1,0," after the uuid's text.
				desc += Convert.ToString(leaderboard_section_index) + ",";
				NotifyCallFromStub((RmiID)2085, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2085;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SLeaderBoardList receives both indices in read order.
			bool __result = C2SLeaderBoardList.Invoke(remote,rmiContext,uuid, leaderboard_index, leaderboard_section_index);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2085;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2086 reads a Uuid and an int, slot_type.
		case(RmiID)2086:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 스탯포인트 리셋을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int slot_type;		// 스탯포인트 리셋을 실행할 스펠 슬롯; spell_slot_type_
			Marshaler.Read(message,out slot_type);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// slot_type 2 appends "2,".
				desc += Convert.ToString(slot_type) + ",";
				NotifyCallFromStub((RmiID)2086, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2086;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SResetSpellPoint receives the uuid and slot_type.
			bool __result = C2SResetSpellPoint.Invoke(remote,rmiContext,uuid, slot_type);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2086;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2087 reads one Uuid.
		case(RmiID)2087:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 토벌전 무료 입장권을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2087, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2087;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SGetSubjugationFreePassCount receives remote, the context and the uuid.
			bool __result = C2SGetSubjugationFreePassCount.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2087;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2088 reads two Uuids, then a bool accept, the same shape as 2081.
		case(RmiID)2088:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 이신전환을 선택한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid requester;		// 이신전환 요청자 캐릭터의 uuid
			SyncClient.Marshaler.Read(message,out requester);
			bool accept;		// 이신전환 수락/거절
			Marshaler.Read(message,out accept);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(requester) + ",";
				// A false answer shows as "False,".
				desc += Convert.ToString(accept) + ",";
				NotifyCallFromStub((RmiID)2088, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2088;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SReviveAccept receives uuid, requester and accept in read order.
			bool __result = C2SReviveAccept.Invoke(remote,rmiContext,uuid, requester, accept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2088;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2089 carries no fields at all; the post-read check runs straight after the RmiID.
		case(RmiID)2089:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				// The description stays empty because there are no fields to append.
				string desc = String.Empty;
				NotifyCallFromStub((RmiID)2089, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2089;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SPublishTicket receives only remote and the context.
			bool __result = C2SPublishTicket.Invoke(remote,rmiContext);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2089;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2090 reads two Uuids, uuid and then target.
		case(RmiID)2090:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 캐릭터의 idx를 hpbar 엔진에 전달함을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			SyncClient.Uuid target;		// 캐릭터의 idx (타겟 캐릭터의 uuid)
			SyncClient.Marshaler.Read(message,out target);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				// The description is the two Uuid texts, each followed by a comma.
				desc += Convert.ToString(target) + ",";
				NotifyCallFromStub((RmiID)2090, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2090;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SClientTargetOn receives uuid before target.
			bool __result = C2SClientTargetOn.Invoke(remote,rmiContext,uuid, target);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2090;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2091 reads one Uuid: the first field of 2090, without target.
		case(RmiID)2091:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 캐릭터의 idx를 hpbar 엔진에 전달함을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				NotifyCallFromStub((RmiID)2091, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2091;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SClientTargetOff receives remote, the context and the uuid.
			bool __result = C2SClientTargetOff.Invoke(remote,rmiContext,uuid);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2091;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2092 reads a Uuid, two ints (idx_cash and flag), then a List<int> through
		// SyncClient.Marshaler.
		case(RmiID)2092:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid_char;		// 캐시 아이템 사용은 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid_char);
			int idx_cash;		// 캐쉬딜라이트 인덱스번호
			Marshaler.Read(message,out idx_cash);
			int flag;		// 인벤토리 위치(장비,아이템) 캐릭터 idx
			Marshaler.Read(message,out flag);
			List<int> m_ParamList;		// 초기에 주어진 파라미터
			SyncClient.Marshaler.Read(message,out m_ParamList);
			// Runs after the list, the fourth and last field.
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid_char) + ",";
				desc += Convert.ToString(idx_cash) + ",";
				desc += Convert.ToString(flag) + ",";
				// The list renders as its type name, so only idx_cash and flag show as numbers,
				// for example "3,1," after the uuid's text.
				desc += Convert.ToString(m_ParamList) + ",";
				NotifyCallFromStub((RmiID)2092, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2092;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SUseCashItem receives the list instance produced by Read.
			bool __result = C2SUseCashItem.Invoke(remote,rmiContext,uuid_char, idx_cash, flag, m_ParamList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2092;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2093 has the same shape as 2092, except that the last field is a List<string> instead of
		// a List<int>. The two IDs are not interchangeable on the wire.
		case(RmiID)2093:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid_char;		// 캐시 아이템 사용은 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid_char);
			int idx_cash;		// 캐쉬딜라이트 인덱스번호
			Marshaler.Read(message,out idx_cash);
			int flag;		// 인벤토리 위치(장비,아이템) 캐릭터 idx
			Marshaler.Read(message,out flag);
			List<string> m_ParamList;		// 초기에 주어진 파라미터
			SyncClient.Marshaler.Read(message,out m_ParamList);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid_char) + ",";
				desc += Convert.ToString(idx_cash) + ",";
				desc += Convert.ToString(flag) + ",";
				// This list also appears only as its type name in the description.
				desc += Convert.ToString(m_ParamList) + ",";
				NotifyCallFromStub((RmiID)2093, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2093;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SUseCashItemString receives the string list last.
			bool __result = C2SUseCashItemString.Invoke(remote,rmiContext,uuid_char, idx_cash, flag, m_ParamList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2093;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2094 reads a Uuid, an int purchase_idx, then four strings: parchase_info, receipt,
		// product_code and store_code.
		case(RmiID)2094:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 캐시 구매을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int purchase_idx;		// 구매하려는 캐시 : DB 상 인덱스
			Marshaler.Read(message,out purchase_idx);
			string parchase_info;		// 구매 윈도우
			// The four strings are read one after another, so each begins only where the previous
			// one ended.
			Marshaler.Read(message,out parchase_info);
			string receipt;		// 구매 규약을 준수하였는지 체크하는 String
			Marshaler.Read(message,out receipt);
			string product_code;		// 상품 코드
			Marshaler.Read(message,out product_code);
			string store_code;		// 스토어 코드
			Marshaler.Read(message,out store_code);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(purchase_idx) + ",";
				desc += Convert.ToString(parchase_info) + ",";
				desc += Convert.ToString(receipt) + ",";
				desc += Convert.ToString(product_code) + ",";
				// Each string is appended as received, followed by a comma; a null string
				// contributes only ",".
				desc += Convert.ToString(store_code) + ",";
				NotifyCallFromStub((RmiID)2094, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2094;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SPurchaseCash receives the five payload fields after the uuid, in read order.
			bool __result = C2SPurchaseCash.Invoke(remote,rmiContext,uuid, purchase_idx, parchase_info, receipt, product_code, store_code);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2094;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// 2095 reads a Uuid, four ints (idx_cash, cash_count, cash_type, item_count), then a
		// List<int> and a List<string>.
		case(RmiID)2095:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid uuid;		// 캐시 아이템구매을 요청한 캐릭터 uuid
			SyncClient.Marshaler.Read(message,out uuid);
			int idx_cash;		// 캐시로 구입하려는 아이템 캐시 DB 상 인덱스
			Marshaler.Read(message,out idx_cash);
			int cash_count;		// 캐시 수정값
			Marshaler.Read(message,out cash_count);
			int cash_type;		// 구매에 사용한 캐시의 종류
			Marshaler.Read(message,out cash_type);
			int item_count;		// 아이템 개수 (PartsCash가 아닌 경우의 무기 - DinoEgg 등 사용)
			Marshaler.Read(message,out item_count);
			List<int> list_option_slot;		// 옵션 슬롯 배열
			SyncClient.Marshaler.Read(message,out list_option_slot);
			List<string> list_option_value;		// 변경옵션 값 배열
			// The string list is the last field, read after the int list.
			SyncClient.Marshaler.Read(message,out list_option_value);
			core.PostCheckReadMessage(message, String.Empty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(uuid) + ",";
				desc += Convert.ToString(idx_cash) + ",";
				desc += Convert.ToString(cash_count) + ",";
				desc += Convert.ToString(cash_type) + ",";
				desc += Convert.ToString(item_count) + ",";
				desc += Convert.ToString(list_option_slot) + ",";
				// Both lists render as type names. The four ints print as digits, for example
				// "3,1,0,2,".
				desc += Convert.ToString(list_option_value) + ",";
				NotifyCallFromStub((RmiID)2095, String.Empty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)2095;
				beforeRmiSummary.rmiName = String.Empty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// C2SPurchaseCashItem receives all six payload fields in read order.
			bool __result = C2SPurchaseCashItem.Invoke(remote,rmiContext,uuid, idx_cash, cash_count, cash_type, item_count, list_option_slot, list_option_value);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(String.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)2095;
				afterRmiSummary.rmiName = String.Empty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// Any ID outside 2001 through 2095 lands here.
		default:
			// Rewinds past the ID just read, so the message is returned exactly as it arrived.
			message.ReadOffset = __readOffsetOriginal;
			return false;
		}
		// Reached only after a case's break, meaning a handler was invoked whatever it answered.
		return true;
	}
};
} // end of namespace
