/*
 * One condition within a logical expression. It holds the enabled, inverted and operator settings,
 * and the type that created it and supplies its icon. Each setter raises PropertyChanged.
 * ParentCollection is assigned by LogicalConditions when the condition is inserted, and MoveUp,
 * MoveDown and Remove delegate to that list. The parent is also part of the serialized state, so
 * the containing list travels with the condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using torneTec.Common.BaseLibraries.Properties;
using torneTec.Common.LogicalExpressions;
using torneTec.Visualization;
using torneTec.Visualization.PropertyGrid;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalCondition : BaseClass, ILogicalCondition, ISerializable
	{
		/// <summary>
		/// LogicalConditionType.CreateLogicalCondition passes itself here. A new condition starts
		/// enabled, not inverted, and with the enum's default operator.
		/// </summary>
		public LogicalCondition(ILogicalConditionType type)
		{
			this.type = type;
		}

		/// <summary>
		/// Reads back the five values written by GetObjectData, under the same keys; renaming a key
		/// in one place requires renaming it in the other.
		/// </summary>
		protected LogicalCondition(SerializationInfo info, StreamingContext context)
		{
			this.enabled = info.GetBoolean("enabled");
			this.inverted = info.GetBoolean("inverted");
			this.logicalOperator = (LogicalOperator)info.GetValue("logicalOperator", typeof(LogicalOperator));
			this.type = (info.GetValue("type", typeof(ILogicalConditionType)) as ILogicalConditionType);
			// The restored parent is the deserialized copy of the list, so after Clone, Move and
			// Remove act on the cloned list and not on the original.
			this.parentCollection = (info.GetValue("parentCollection", typeof(ILogicalConditions)) as ILogicalConditions);
		}

		protected string NotOperator
		{
			get
			{
				// Looked up from resources on every read, using the current Resources.Culture.
				return Resources.LogicalExpressionControl_LogicalCondition_NotOperator;
			}
		}

		[Browsable(false)]
		public virtual string ConditionText
		{
			get
			{
				// Plain conditions have no text; subclasses such as LogicalConditionGroup override
				// it.
				return string.Empty;
			}
		}

		[LocalizableCategory("LogicalExpressionControl_GeneralExpressionSettings", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries", 1)]
		[LocalizableDisplayName("LogicalExpressionControl_LogicalConditionEnabledPropertyName", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[LocalizableDescription("LogicalExpressionControl_LogicalConditionEnabledPropertyDescription", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[SortOrder(3)]
		[Browsable(true)]
		[HelpID(HelpIDs.LogicalExpressionControlView)]
		public virtual bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
				base.OnPropertyChanged("Enabled");
			}
		}

		[Browsable(false)]
		public virtual Icon Icon
		{
			get
			{
				// Reads through Type without a null check, so a condition whose type is null
				// throws here.
				return this.Type.Icon;
			}
		}

		[LocalizableCategory("LogicalExpressionControl_GeneralExpressionSettings", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries", 1)]
		[LocalizableDisplayName("LogicalExpressionControl_LogicalConditionInvertedPropertyName", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[LocalizableDescription("LogicalExpressionControl_LogicalConditionInvertedPropertyDescription", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[SortOrder(2)]
		[Browsable(true)]
		[HelpID(HelpIDs.LogicalConditionInverted)]
		public virtual bool Inverted
		{
			get
			{
				return this.inverted;
			}
			set
			{
				this.inverted = value;
				base.OnPropertyChanged("Inverted");
				// ConditionText is announced as well, because derived text depends on the
				// inversion flag and a bound view would otherwise show stale text.
				base.OnPropertyChanged("ConditionText");
			}
		}

		[LocalizableCategory("LogicalExpressionControl_GeneralExpressionSettings", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries", 1)]
		[LocalizableDisplayName("LogicalExpressionControl_LogicalOperatorPropertyName", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[LocalizableDescription("LogicalExpressionControl_LogicalOperatorPropertyDescription", "torneTec.Common.BaseLibraries.Properties.Resources", "BaseLibraries")]
		[Editor(typeof(RestrictedEnumUITypeEditor), typeof(UITypeEditor))]
		[SortOrder(1)]
		[Browsable(true)]
		[HelpID(HelpIDs.LogicalConditionLogicalOperator)]
		public virtual LogicalOperator LogicalOperator
		{
			get
			{
				return this.logicalOperator;
			}
			set
			{
				this.logicalOperator = value;
				base.OnPropertyChanged("LogicalOperator");
				// ConditionText is also announced so that views refresh any text built from the
				// operator.
				base.OnPropertyChanged("ConditionText");
			}
		}

		[Browsable(false)]
		public virtual ILogicalConditionType Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
				base.OnPropertyChanged("Type");
			}
		}

		[Browsable(false)]
		public virtual ILogicalConditions ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			// Internal, so code outside this assembly cannot reparent a condition;
			// LogicalConditions.InsertItem assigns it.
			internal set
			{
				this.parentCollection = value;
			}
		}

		/// <summary>
		/// A condition that has not been placed in a LogicalConditions has no parent, and this call
		/// and the two that follow do nothing for it.
		/// </summary>
		public virtual void MoveDown()
		{
			if (this.ParentCollection != null)
			{
				this.ParentCollection.MoveDown(this);
			}
		}

		public virtual void MoveUp()
		{
			if (this.ParentCollection != null)
			{
				this.ParentCollection.MoveUp(this);
			}
		}

		public virtual void Remove()
		{
			if (this.ParentCollection != null)
			{
				// ParentCollection is not cleared afterwards, so the condition still refers to the
				// list it left.
				this.ParentCollection.Remove(this);
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("enabled", this.enabled);
			info.AddValue("inverted", this.inverted);
			info.AddValue("logicalOperator", this.logicalOperator);
			info.AddValue("type", this.type);
			// Because the parent is stored, serializing or cloning a single condition also carries
			// its whole parent list and its sibling conditions in the same graph.
			info.AddValue("parentCollection", this.parentCollection);
		}

		private bool enabled = true;

		private bool inverted;

		private LogicalOperator logicalOperator;

		private ILogicalConditionType type;

		private ILogicalConditions parentCollection;
	}
}
