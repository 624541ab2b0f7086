/*
 * A condition that owns its own nested LogicalConditions list, which lets groups hold conditions
 * and other groups to any depth. It reuses the base flags and serialization, adding the child list
 * and a fixed label.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalConditionGroup : LogicalCondition, ILogicalConditionGroup, ILogicalCondition, ISerializable
	{
		public LogicalConditionGroup(LogicalConditionGroupType type) : base(type)
		{
		}

		protected LogicalConditionGroup(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.logicalConditions = (info.GetValue("logicalConditions", typeof(ILogicalConditions)) as ILogicalConditions);
		}

		[Browsable(false)]
		public override string ConditionText
		{
			get
			{
				// The label is a fixed English word rather than a resource string, and it varies
				// only with Inverted; for example, an inverted group shows "Not Group".
				string result = "Group";
				if (base.Inverted)
				{
					result = "Not Group";
				}
				return result;
			}
		}

		[Browsable(false)]
		public virtual ILogicalConditions LogicalConditions
		{
			get
			{
				// Created on first read, so a new group, or a deserialized one with a null list,
				// still returns an empty collection.
				if (this.logicalConditions == null)
				{
					this.logicalConditions = new LogicalConditions();
				}
				return this.logicalConditions;
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Writes the raw field, which is null if LogicalConditions was never read; loading
			// then restores null, and the getter recreates the list.
			info.AddValue("logicalConditions", this.logicalConditions);
		}

		private ILogicalConditions logicalConditions;
	}
}
