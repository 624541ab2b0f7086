using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
namespace torneTec.Common.BaseLibraries.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					Resources.resourceMan = new ResourceManager("torneTec.Common.BaseLibraries.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static string LogicalExpressionControl_GeneralExpressionSettings
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_GeneralExpressionSettings", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalCondition_NotOperator
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalCondition_NotOperator", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalConditionEnabledPropertyDescription
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalConditionEnabledPropertyDescription", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalConditionEnabledPropertyName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalConditionEnabledPropertyName", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalConditionGroupType
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalConditionGroupType", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalConditionInvertedPropertyDescription
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalConditionInvertedPropertyDescription", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalConditionInvertedPropertyName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalConditionInvertedPropertyName", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalOperatorPropertyDescription
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalOperatorPropertyDescription", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControl_LogicalOperatorPropertyName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControl_LogicalOperatorPropertyName", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_ExpressionManagerHeader
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_ExpressionManagerHeader", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_LogicalConditionDetailsHeader
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_LogicalConditionDetailsHeader", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_LogicalConditionDisplayName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_LogicalConditionDisplayName", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_LogicalConditionHeader
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_LogicalConditionHeader", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_LogicalConditionTypesTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_LogicalConditionTypesTitle", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_LogicalExpressionDisplayName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_LogicalExpressionDisplayName", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionControlViewModel_NullArgument
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionControlViewModel_NullArgument", Resources.resourceCulture);
			}
		}

		internal static string LogicalExpressionManager_CreateNewExpression_InvalidName
		{
			get
			{
				return Resources.ResourceManager.GetString("LogicalExpressionManager_CreateNewExpression_InvalidName", Resources.resourceCulture);
			}
		}
	}
}
