namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// DrawCursor definisce la posizione del mouse e il tipo di mouse da visualizzare
  /// nell'area attiva
  /// </summary>
  public class DrawCursor
  {
    /// <summary>
    /// Variabili private
    /// </summary>
    private PointReal _cursorPos;
    private MouseDrawElements _mouseDrawElements;

    /// <summary>
    /// Definisce la posizione del mouse nelle coordinate del mondo
    /// </summary>
    public PointReal CursorPos
    {
      get { return this._cursorPos; }
      // Assigning an equal value returns early. Because the setter raises no notification, the
      // result is the same as a plain assignment.
      set 
      {
        if (this._cursorPos == value)
        {
          return;
        }
        this._cursorPos = value;
      }
    }

    /// <summary>
    /// Definisce la modalità di visualizzazione del mouse nel controllo di disegno
    /// </summary>
    public MouseDrawElements MouseDrawElements
    {
      get { return this._mouseDrawElements; }
      // Same early return as CursorPos, with no notification either way.
      set
      {
        if (this._mouseDrawElements == value)
        {
          return;
        }
        this._mouseDrawElements = value;
      }
    }
  }
}
