/*
 * Two small comparers nested in the form, each holding one value in a public field that must be
 * set before use. Their instance methods test a candidate row or unit against that value, so they
 * can serve as predicate delegates for searches.
 */
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using VALVAFEN.ACSystem;

namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : MyForm
    {
        private sealed class AreaIdMatch
        {
            public string AreaID;

            public AreaIdMatch()
            {

            }

            public bool IsSameArea(db5DataSet.areaRow p)
            {
                // AreaID is converted to int on every call, so the comparison uses the numeric
                // value of the stored string.
                return p.Area_ID == Utiltity.ConvertInt(this.AreaID);
            }
        }

        private sealed class UnitIdMatch
        {
            public View_IDUS idusView;

            public UnitIdMatch()
            {

            }

            public bool IsSameUnit(IDACUnit p)
            {
                // Both idusView and its IN_Unit must be non-null here, or the field access throws
                // NullReferenceException.
                return p.UnitId == this.idusView.IN_Unit.UnitId;
            }
        }
    }
}
