/*
 * Defines a stored item with its base, enhance, enchant and skill options. COPY overwrites the
 * item's fields with those of a copy made by writing the source into a ProudNet message and
 * reading it back, and GetOptionValue totals the JInt values of the base, enhance and enchant
 * options of one type.
 */
namespace SyncClient
{
	public class AItemOption
	{
		public int Type;
		public JInt Value = new JInt();
	}

	public class AItemSkillOption
	{
		public int Idx;
		public int Count;
	}

	// One item of a character's storage.
	public class AItem
	{
		public int Index;
		public int ItemKind;
		public int MajorKind;
		public int MinorKind;
		public int Quality;
		public int TierLevel;
		public int Count;
		public int StoragePos;
		public int State;
		public int Locked;
		public int Identified;
		public int AgingStep;
		public int RebirthStep;
		public int WarriorSlotIdx;
		public int HunterSlotIdx;
		public int NecromancerSlotIdx;
		public int PaladinSlotIdx;
		public int RogueSlotIdx;
		public int MageSlotIdx;
		public JInt BasisPrice = new JInt();
		public JInt Cooldown = new JInt();
		public JInt ItemLastUseTime = new JInt();
		public AItemOption BaseOption = new AItemOption();
		public AItemOption[] EnhanceOption = new AItemOption[0];
		public AItemOption EnchantOption = new AItemOption();
		public AItemSkillOption[] SkillOption = new AItemSkillOption[0];
		public AItemSkillOption HitSkillOption = new AItemSkillOption();

		public static AItem NEW()
		{
			return new AItem();
		}

		public void COPY(AItem _src)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			// The values assigned below come from the item Read produces, not from _src directly.
			Marshaler.Write(msg, _src);
			AItem copy;
			Marshaler.Read(msg, out copy);
			// typeof(AItem) lists only AItem's public fields, so a subclass such as AStoreItem
			// keeps its own fields unchanged.
			foreach (System.Reflection.FieldInfo field in typeof(AItem).GetFields())
			{
				field.SetValue(this, field.GetValue(copy));
			}
		}

		// Sum of the item's base, enhance and enchant options of the given type.
		public JInt GetOptionValue(AUserConstructor _user, TOType _type)
		{
			// Starts at 0 and counts no skill options: a matching base option worth 5 plus one
			// matching enhance option worth 3 gives 8.
			JInt value = new JInt();
			if (BaseOption.Type == (int)_type)
			{
				value += BaseOption.Value;
			}
			foreach (AItemOption option in EnhanceOption)
			{
				if (option.Type == (int)_type)
				{
					value += option.Value;
				}
			}
			if (EnchantOption.Type == (int)_type)
			{
				value += EnchantOption.Value;
			}
			return value;
		}
	}
}
