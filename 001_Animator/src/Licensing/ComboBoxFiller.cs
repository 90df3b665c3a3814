using System;
using DevExpress.XtraEditors.Repository;
using Lorbefen.MediaGis.Core;

namespace Licensing
{
    /// <summary>
    /// Fills the combo box editors of the property grids with enum names and symbol numbers
    /// </summary>
    internal static class ComboBoxFiller
    {
        //**************************************************************************
        // Method:		InitValuesItemComboBox()
        // Description:	replace the items with the given values
        internal static void InitValuesItemComboBox(RepositoryItemComboBox aComboBox, string[] aValues)
        {
            aComboBox.Items.BeginUpdate();
            aComboBox.Items.Clear();
            aComboBox.Items.AddRange(aValues);
            aComboBox.Items.EndUpdate();
        }

        //**************************************************************************
        // Method:		AddItems()
        // Description:	append the given values to the items
        internal static void AddItems(RepositoryItemComboBox aComboBox, string[] aValues)
        {
            aComboBox.Items.AddRange(aValues);
        }

        //**************************************************************************
        // Method:		InitSymbolItemComboBox()
        // Description:	one item per symbol of the symbol library, by index
        internal static void InitSymbolItemComboBox(RepositoryItemComboBox aComboBox)
        {
            aComboBox.Items.BeginUpdate();
            aComboBox.Items.Clear();
            // The items are shorts, the type of the symbol index and marker they are compared with.
            for (short i = 0; i < Globals.Symbols.Count; i++)
                aComboBox.Items.Add(i);
            aComboBox.Items.EndUpdate();
        }

        //**************************************************************************
        // Method:		Fill()
        // Description:	the symbol marker choices of the preferences
        internal static void Fill(RepositoryItemComboBox aComboBox)
        {
            InitSymbolItemComboBox(aComboBox);
        }
    }
}
