namespace Miberex
{
    /// <summary>
    /// One row of field panels on the main form. OriginalRow is the designer row, CurrentRow the
    /// row the panels sit in now; hidden rows are skipped when the rows are moved up.
    /// </summary>
    public class PanelRow
    {
        public string[] panels;
        public int PanelHeight;
        public int PanelTop;
        public string OriginalRow;
        public string CurrentRow;
        public bool IsHidden;
        public bool IsGrid;
    }
}
