/*
 * Button column whose cells are created from a template cell that can be drawn disabled.
 */
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn() : base()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }

    }
}
