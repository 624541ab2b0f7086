/*
 * Checks conditions built from their types: the default And operator, group nesting and shared
 * icons, and property-change events. It also covers reordering by the list and by the condition
 * itself, removal, and which properties a property grid sees under which resource names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using torneTec.Common.BaseLibraries.LogicalExpressions;
using torneTec.Common.LogicalExpressions;
using Xunit;

namespace BaseLibraries.Tests
{
	public class ConditionTests
	{
		private readonly ILogicalExpressionManager manager = new LogicalExpressionManager();

		private readonly ILogicalExpression expression;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from an empty Filter
		/// expression whose manager knows the Group and Name types.
		/// </summary>
		public ConditionTests()
		{
			this.manager.LogicalConditionTypes.Add(new LogicalConditionType("Name", "Name condition"));
			this.expression = this.manager.CreateNewExpression("Filter");
			this.manager.LogicalExpressions.Add(this.expression);
		}

		/// <summary>
		/// Creates a condition of the named type and appends it to the top level of the expression.
		/// </summary>
		private ILogicalCondition Add(string typeName)
		{
			ILogicalCondition condition = this.manager.LogicalConditionTypes.Item(typeName).CreateLogicalCondition();
			this.expression.LogicalConditions.Add(condition);
			return condition;
		}

		[Fact]
		public void TypesBuildTheirConditionsAndGroupsNestConditions()
		{
			ILogicalCondition condition = this.Add("Name");
			Assert.Same(this.manager.LogicalConditionTypes.Item("Name"), condition.Type);
			Assert.Equal(LogicalOperator.And, condition.LogicalOperator);

			ILogicalConditionGroup group = Assert.IsType<LogicalConditionGroup>(this.Add("Group"));
			// A second group, never added, shows that groups share one icon but each gets its own
			// empty condition list.
			ILogicalConditionGroup other = (ILogicalConditionGroup)this.manager.LogicalConditionTypes.Item("Group").CreateLogicalCondition();
			Assert.NotNull(group.Icon);
			Assert.Same(group.Icon, other.Icon);
			Assert.Empty(group.LogicalConditions);
			Assert.NotSame(group.LogicalConditions, other.LogicalConditions);
			Assert.Equal("Group", group.ConditionText);

			List<string> changes = new List<string>();
			((INotifyPropertyChanged)group).PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
			group.Inverted = true;
			Assert.Equal("Not Group", group.ConditionText);
			// Inverting raises Inverted first and then ConditionText, whose text gains the Not
			// prefix.
			Assert.Equal(new[] { "Inverted", "ConditionText" }, changes);
		}

		[Fact]
		public void ListMovesSwapNeighboursAndKeepEndsInPlace()
		{
			ILogicalCondition a = this.Add("Name");
			ILogicalCondition b = this.Add("Name");
			ILogicalCondition c = this.Add("Name");
			ILogicalConditions conditions = this.expression.LogicalConditions;

			// Trace: a, b, c becomes b, a, c; moving b up at the top or c down at the bottom
			// changes nothing; moving a down then gives b, c, a.
			conditions.MoveUp(b);
			Assert.Equal(new[] { b, a, c }, conditions);
			conditions.MoveUp(b);
			conditions.MoveDown(c);
			Assert.Equal(new[] { b, a, c }, conditions);
			conditions.MoveDown(a);
			Assert.Equal(new[] { b, c, a }, conditions);
		}

		[Fact]
		public void AddedConditionMovesAndRemovesItself()
		{
			ILogicalCondition a = this.Add("Name");
			ILogicalCondition b = this.Add("Group");
			ILogicalConditions conditions = this.expression.LogicalConditions;
			// An added condition points back to the list it sits in, which lets MoveUp, MoveDown
			// and Remove act on the condition alone.
			Assert.Same(conditions, b.ParentCollection);

			b.MoveUp();
			Assert.Equal(new[] { b, a }, conditions);
			b.MoveDown();
			Assert.Equal(new[] { a, b }, conditions);
			a.Remove();
			Assert.Equal(new[] { b }, conditions);
		}

		[Fact]
		public void DetailsShowOnlyTheBrowsableFlagsUnderResourceNames()
		{
			// Filtering on BrowsableAttribute.Yes leaves only the three flags, and names are
			// sorted before comparing. Display names and the description come from the resource
			// texts rather than the property names, as Logical operator shows.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.Add("Group"), new[] { BrowsableAttribute.Yes });

			Assert.Equal(new[] { "Enabled", "Inverted", "LogicalOperator" }, properties.Cast<PropertyDescriptor>().Select(p => p.Name).OrderBy(n => n));
			Assert.Equal("Enabled", properties["Enabled"].DisplayName);
			Assert.Equal("Inverted", properties["Inverted"].DisplayName);
			Assert.Equal("Logical operator", properties["LogicalOperator"].DisplayName);
			Assert.Equal("How the condition is joined to the one before it.", properties["LogicalOperator"].Description);
			Assert.All(properties.Cast<PropertyDescriptor>(), p => Assert.Equal("General", p.Category));
		}
	}
}
