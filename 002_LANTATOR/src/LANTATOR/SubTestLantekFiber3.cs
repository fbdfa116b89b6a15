using System.Data;

namespace LANTATOR
{
    /// <summary>
    /// The fiber results of a test as SubTestLantekFiber prints them; for a LanTEK III tester the
    /// first column names the fiber of each row (the Direction column of FiberTEK III tests).
    /// </summary>
    public class SubTestLantekFiber3 : SubTestLantekFiber
    {
        private bool _fiberTek3;

        public SubTestLantekFiber3(UnitType UnitType) : base(UnitType)
        {
        }

        public void SetFiberTek3(bool IsLanTEKIII)
        {
            _fiberTek3 = IsLanTEKIII;
            lblTestType.Text = IsLanTEKIII ? Utilities.TS.sDirection : Utilities.TS.TestType;
        }

        protected override string FirstColumnText(DataRowView row)
        {
            // Only FiberTEK III tests have the Direction column; others keep their test type.
            if (_fiberTek3 && row.Row.Table.Columns.Contains("Direction"))
                return row["Direction"].ToString();
            return base.FirstColumnText(row);
        }
    }
}
