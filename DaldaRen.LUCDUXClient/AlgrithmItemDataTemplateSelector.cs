/*
 * Chooses the Exclusive template for items whose IsExclusive is true and the Normal template
 * otherwise.
 */
using System.Windows.Controls;
using System.Windows;

namespace DaldaRen.LUCDUXClient
{   
    /// <summary>
    /// holds two different data templates.
    /// One data template will be for normal buttons 
    /// and the other will be for exclusive choice buttons
    /// </summary>
    public class AlgrithmItemDataTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        #region Properties
        public DataTemplate Normal
        { get; set; }

        public DataTemplate Exclusive
        { get; set; }
        #endregion

        public override DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // Every item shown through this selector is expected to be an AlgrithmItem, since the
            // cast result is read directly.
            AlgrithmItem ai = item as DaldaRen.LUCDUXClient.AlgrithmItem;            
            if (ai.IsExclusive) return Exclusive;
            return Normal;
        }
    }
}
