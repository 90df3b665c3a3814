/*
 * Edits one ExplosionInfo through spin editors and an area-guide combo box. EnterControl must run
 * first: it keeps the object, copies its values into the editors under bLocking, and fills the
 * combo with "layer - shape" entries for each non-deleted MediaAreaGuideShape in the host's source
 * drawing. After that, each editor change calls PutChanges, which writes all six numbers and the
 * guide text back to that object. Choosing a guide disables the X and Y offsets.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.Shapes;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
  public partial class UCActionExplosion : XtraUserControl
  {
    /// <summary>
    /// Set by EnterControl; PutChanges changes this object in place, so the caller sees edits
    /// without a separate save.
    /// </summary>
    ExplosionInfo explosion;

    /// <summary>
    /// True while EnterControl fills the editors, so the change events it raises don't write
    /// half-loaded values back.
    /// </summary>
    bool bLocking;

    public UCActionExplosion()
    {
      InitializeComponent();
    }

    public void EnterControl(ExplosionInfo explosion)
    {
      this.explosion = explosion;
      bLocking = true;

      // A NaN or infinite float throws OverflowException on the cast to decimal.
      xOffset_spnEdit.Value = (decimal)explosion.X;
      yOffset_spnEdit.Value = (decimal)explosion.Y;
      expRate_spnEdit.Value = (decimal)explosion.ExpansionRate;
      power_spnEdit.Value = (decimal)explosion.Power;
      epsilon_spnEdit.Value = (decimal)explosion.Epsilon;
      depth_spnEdit.Value = (decimal)explosion.Depth;

      foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
      {
        IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
        shapeEnumerator.Reset();
        while (shapeEnumerator.MoveNext())
        {
          if (shapeEnumerator.IsDeleted)
            continue;

          BaseShape shape = shapeEnumerator.LoadShape();
          if (shape is MediaAreaGuideShape)
            areaGuide_cmbEdit.Properties.Items.Add(String.Format("{0} - {1}", layer.Name, shape.Name));
        }
        layer.CancelFilter();
      }

      // The stored AreaGuide text is matched against the "layer - shape" entries; an empty or
      // unknown name gives -1, leaving nothing selected.
      areaGuide_cmbEdit.SelectedIndex = areaGuide_cmbEdit.Properties.Items.IndexOf(explosion.AreaGuide);

      bLocking = false;
    }

    void PutChanges()
    {
      if (bLocking)
        return;

      // Every field is rewritten on each change, not only the one edited.
      explosion.X = (float)xOffset_spnEdit.Value;
      explosion.Y = (float)yOffset_spnEdit.Value;
      explosion.ExpansionRate = (float)expRate_spnEdit.Value;
      explosion.Power = (float)power_spnEdit.Value;
      explosion.Epsilon = (float)epsilon_spnEdit.Value;
      explosion.Depth = (float)depth_spnEdit.Value;
      // An empty or missing selection clears the stored AreaGuide.
      if (areaGuide_cmbEdit.SelectedItem != null)
        explosion.AreaGuide = areaGuide_cmbEdit.SelectedItem.ToString();
      else
        explosion.AreaGuide = String.Empty;
    }

    private void xOffset_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void yOffset_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void areaGuide_cmbEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      PutChanges();

      // This runs even while bLocking is set, so a guide selected in EnterControl also disables
      // the offsets.
      xOffset_spnEdit.Enabled = areaGuide_cmbEdit.SelectedIndex < 0;
      yOffset_spnEdit.Enabled = areaGuide_cmbEdit.SelectedIndex < 0;
    }

    private void power_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void expRate_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void epsilon_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void depth_spnEdit_EditValueChanged(object sender, EventArgs e)
    {
      PutChanges();
    }

    private void areaGuide_cmbEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Only the Delete button acts here; the Combo button keeps its default drop-down.
      if (e.Button.Kind != ButtonPredefines.Delete)
        return;
      areaGuide_cmbEdit.EditValue = String.Empty;
    }
  }
}
