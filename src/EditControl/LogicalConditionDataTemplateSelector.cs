/*
 * Chooses the tree item template: a condition view model whose IsGroup is true gets the
 * hierarchical group template, so its child conditions are shown nested. Every other item gets the
 * plain condition template, including null and objects of any other type.
 */
using System.Windows;
using System.Windows.Controls;

using torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    class LogicalConditionDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LogicalConditionTemplate { get; set; }

        public HierarchicalDataTemplate LogicalConditionGroupTemplate { get; set; }
        
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The plain template is the default, so only a group needs the override below.
            DataTemplate template = LogicalConditionTemplate;

            LogicalConditionViewModel baseElement = item as LogicalConditionViewModel;

            if (baseElement != null)
            {
                if (baseElement.IsGroup)
                {
                    template = LogicalConditionGroupTemplate;
                }
            }

            return template;
        }
    }
}
