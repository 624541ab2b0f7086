using System;
using System.Drawing;
using System.Runtime.Serialization;
using torneTec.Common.BaseLibraries.Properties;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	/// <summary>
	/// Built-in type named "Group" whose conditions are LogicalConditionGroup instances.
	/// </summary>
	[Serializable]
	public class LogicalConditionGroupType : LogicalConditionType
	{
		public LogicalConditionGroupType()
		{
			this.Name = "Group";
			this.DisplayName = Resources.LogicalExpressionControl_LogicalConditionGroupType;
		}

		protected LogicalConditionGroupType(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override Icon Icon
		{
			get
			{
				// A new Icon is created from a fresh handle on every read.
				return Icon.FromHandle(torneTec.Common.ManagedResources.Resource.Folder_Blue.GetHicon());
			}
		}

		public override ILogicalCondition CreateLogicalCondition()
		{
			return new LogicalConditionGroup(this);
		}
	}
}
