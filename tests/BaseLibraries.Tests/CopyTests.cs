/*
 * Checks that cloning a manager makes an independent copy of its types, expressions and condition
 * tree, with the current expression and every parent link remapped to the copy. It also checks
 * that a hierarchical string list keeps names, values and children through a BinaryFormatter round
 * trip.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using torneTec.Common.BaseLibraries.LogicalExpressions;
using torneTec.Common.LogicalExpressions;
using Xunit;

namespace BaseLibraries.Tests
{
	public class CopyTests
	{
		[Fact]
		public void CloneCopiesTheWholeTreeApart()
		{
			LogicalExpressionManager manager = new LogicalExpressionManager();
			manager.LogicalConditionTypes.Add(new LogicalConditionType("Name", "Name condition"));
			ILogicalExpression expression = manager.CreateNewExpression("Filter");
			manager.LogicalExpressions.Add(expression);
			// Setting the current expression lets the test check that the clone points its own
			// current expression at the copied expression, not the original.
			manager.CurrentLogicalExpression = expression;
			ILogicalCondition first = manager.LogicalConditionTypes.Item("Name").CreateLogicalCondition();
			first.Inverted = true;
			expression.LogicalConditions.Add(first);
			ILogicalConditionGroup group = (ILogicalConditionGroup)manager.LogicalConditionTypes.Item("Group").CreateLogicalCondition();
			group.LogicalOperator = LogicalOperator.Or;
			group.LogicalConditions.Add(manager.LogicalConditionTypes.Item("Name").CreateLogicalCondition());
			expression.LogicalConditions.Add(group);

			LogicalExpressionManager copy = (LogicalExpressionManager)manager.Clone();
			ILogicalExpression copiedExpression = copy.LogicalExpressions.Item("Filter");
			Assert.NotSame(expression, copiedExpression);
			Assert.Same(copiedExpression, copy.CurrentLogicalExpression);
			// Types keep their order in the copy: the built-in Group first, then Name.
			Assert.Equal(new[] { "Group", "Name" }, new[] { copy.LogicalConditionTypes[0].Name, copy.LogicalConditionTypes[1].Name });

			ILogicalConditions conditions = copiedExpression.LogicalConditions;
			Assert.Equal(2, conditions.Count);
			Assert.NotSame(first, conditions[0]);
			Assert.Equal("Name", conditions[0].Type.Name);
			Assert.True(conditions[0].Inverted);
			// Parent links in the copy point at the copy's own lists at both levels, so moves and
			// removals on copied conditions stay inside the copy.
			Assert.Same(conditions, conditions[0].ParentCollection);
			ILogicalConditionGroup copiedGroup = Assert.IsType<LogicalConditionGroup>(conditions[1]);
			Assert.Equal(LogicalOperator.Or, copiedGroup.LogicalOperator);
			Assert.False(copiedGroup.Inverted);
			Assert.Same(conditions, copiedGroup.ParentCollection);
			Assert.Equal("Name", copiedGroup.LogicalConditions[0].Type.Name);
			Assert.Same(copiedGroup.LogicalConditions, copiedGroup.LogicalConditions[0].ParentCollection);

			// Changing, removing and renaming in the copy leave the original group, list and name
			// untouched.
			copiedGroup.Inverted = true;
			conditions[0].Remove();
			copiedExpression.Rename("Copy");
			Assert.False(group.Inverted);
			Assert.Equal(new[] { first, group }, expression.LogicalConditions);
			Assert.Equal("Filter", expression.Name);

			string changed = null;
			// A BaseClass with a PropertyChanged handler attached still clones to a BaseClass.
			BaseClass subscribed = new BaseClass();
			subscribed.PropertyChanged += (sender, e) => changed = e.PropertyName;
			Assert.IsType<BaseClass>(subscribed.Clone());
		}

		[Fact]
		public void HierarchicalStringListSurvivesBinaryRoundTrip()
		{
			// The tree mixes int, string, double and null values, and includes a node with no
			// children.
			HierarchicalStringList root = new HierarchicalStringList("root", 1);
			HierarchicalStringList child = new HierarchicalStringList("child", "value");
			child.Nodes.Add(new HierarchicalStringList("leaf", 2.5));
			root.Nodes.Add(child);
			root.Nodes.Add(new HierarchicalStringList("empty", null));

			IHierarchicalStringList copy;
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, root);
				// The stream is rewound so Deserialize reads from the start of what Serialize
				// wrote.
				stream.Position = 0;
				copy = (IHierarchicalStringList)formatter.Deserialize(stream);
			}

			Assert.Equal("root", copy.Name);
			Assert.Equal(1, copy.Value);
			Assert.Equal(2, copy.Nodes.Count);
			Assert.Equal("child", copy.Nodes[0].Name);
			Assert.Equal("value", copy.Nodes[0].Value);
			Assert.Equal("leaf", copy.Nodes[0].Nodes[0].Name);
			Assert.Equal(2.5, copy.Nodes[0].Nodes[0].Value);
			Assert.Equal("empty", copy.Nodes[1].Name);
			Assert.Null(copy.Nodes[1].Value);
			// A node given no children comes back with an empty Nodes list rather than null.
			Assert.Empty(copy.Nodes[1].Nodes);
		}
	}
}
