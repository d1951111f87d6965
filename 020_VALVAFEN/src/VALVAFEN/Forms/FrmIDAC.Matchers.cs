/*
 * Holds small predicate classes for FrmIDAC. Each one stores the value to look for in a public
 * field and exposes methods that take a single item and return whether that item's identifier
 * equals the stored value. The field must be assigned before any method is called. Each method has
 * the Predicate<T> shape, so it can be passed wherever a one-argument bool test is expected. Most
 * of them compare unit Guids read through IN_Unit.UnitId, and a few compare integer row or serial
 * IDs.
 */
namespace VALVAFEN.Forms
{
    using ACSystem;
    using Common;
    using IxdaRa;
    using AlteVan;
    using AlteVan.db5DataSetTableAdapters;
    using DranoRen;
    using ModelView;
    using System;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using UIUtil;

    public partial class FrmIDAC : MyForm
    {
        private sealed class ViewIdacMatcher
        {
            public View_IDUS viewIdac;

            public bool MatchesView(View_IDUS o)
            {
                return (o.IN_Unit.UnitId == viewIdac.IN_Unit.UnitId);
            }

            public bool MatchesUnit(IDACUnit o)
            {
                return (o.UnitId == viewIdac.IN_Unit.UnitId);
            }
        }

        private sealed class UnitMatcher
        {
            public IDACUnit unit;

            public bool MatchesView(View_IDUS p)
            {
                return (p.IN_Unit.UnitId == this.unit.UnitId);
            }
        }

        private sealed class IdacBMatcher
        {
            public View_IDUS idacB;

            public bool MatchesView(View_IDUS p)
            {
                return (p.IN_Unit.UnitId == this.idacB.IN_Unit.UnitId);
            }
        }

        private sealed class UnitIdMatcher
        {
            /// <summary>
            /// gOldUnitId and gUnitId are independent. MatchesOldUnit reads only the first and
            /// MatchesUnit only the second, so one instance can search for either the old or the
            /// current unit.
            /// </summary>
            public Guid gOldUnitId;
            public Guid gUnitId;

            public bool MatchesOldUnit(IDACUnit p)
            {
                return (p.UnitId == this.gOldUnitId);
            }

            public bool MatchesUnit(IDACUnit p)
            {
                return (p.UnitId == this.gUnitId);
            }
        }

        private sealed class IndoorSerialMatcher
        {
            public DataRow[] drsTmp;

            public bool MatchesSerial(IndoorSerial p)
            {
                // Only the first row of drsTmp is read, so the array needs at least one row. Its
                // IndoorSerialId cell is converted again on every call.
                return (p.ID == Utiltity.ConvertInt(this.drsTmp[0]["IndoorSerialId"]));
            }
        }

        private sealed class PressureItemMatcher
        {
            public db5DataSet.IdusPressureRow idusP;

            public bool MatchesPressure(db5DataSet.IdusPressureItemRow p)
            {
                return (p.IdusPressureId == this.idusP.ID);
            }
        }

        private sealed class ItemUnitMatcher
        {
            public View_IDUS item;

            public bool MatchesUnit(IDACUnit o)
            {
                return (o.UnitId == this.item.IN_Unit.UnitId);
            }
        }

        private sealed class IduViewMatcher
        {
            public View_IDUS iduView;

            public bool MatchesView(View_IDUS p)
            {
                return (p.IN_Unit.UnitId == this.iduView.IN_Unit.UnitId);
            }
        }

        private sealed class AreaMatcher
        {
            public string AreaID;

            public bool MatchesArea(db5DataSet.NewWindPressureRow o)
            {
                // AreaID is held as a string and converted on each call before it is compared with
                // the row's integer AreaId.
                return (o.AreaId == Utiltity.ConvertInt(this.AreaID));
            }
        }
    }
}
