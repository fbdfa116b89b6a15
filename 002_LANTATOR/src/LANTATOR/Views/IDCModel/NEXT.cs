using DevExpress.Xpo;

namespace LANTATOR.Views.IDCModel {
    using LANTATOR.Views.RALMETECModel;
    /// <summary>
    /// Deriving from XPLiteObject rather than XPObject leaves out the optimistic-lock and
    /// deferred-deletion columns, so deleting an object removes its row outright and two sessions
    /// editing the same row are not detected as a conflict. With no Persistent attributes, the
    /// class maps to a table named NEXT and each property to a column of the same name, so renaming
    /// a property renames its column.
    /// </summary>
    public class NEXT : XPLiteObject
    {
        int fID;
        /// <summary>
        /// Key(true) makes ID generated on save, so a new object's ID reads 0 until it is
        /// committed, and code should not rely on ID before then.
        /// </summary>
        [Key(true)]
        public int ID {
            get { return fID; }
            // SetPropertyValue compares the new value with the field, and only when they differ
            // assigns the field through the ref, raises the change notification and marks the
            // object modified in its session; the string must match the property name exactly, or
            // notifications name the wrong member.
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        /// <summary>
        /// Every measurement field here is a 16-bit short holding -32768 to 32767; a larger int
        /// must be cast, and an unchecked cast wraps, so 40000 becomes -25536 before it reaches the
        /// setter.
        /// </summary>
        short fdB_NE1;
        public short dB_NE1 {
            get { return fdB_NE1; }
            // For example, setting dB_NE1 from 3 to 3 changes nothing, while 3 to 5 stores 5 and
            // marks the object modified.
            set { SetPropertyValue<short>("dB_NE1", ref fdB_NE1, value); }
        }
        short fdB_NE2;
        public short dB_NE2 {
            get { return fdB_NE2; }
            set { SetPropertyValue<short>("dB_NE2", ref fdB_NE2, value); }
        }
        short fdB_NE3;
        public short dB_NE3 {
            get { return fdB_NE3; }
            set { SetPropertyValue<short>("dB_NE3", ref fdB_NE3, value); }
        }
        short fdB_NE4;
        public short dB_NE4 {
            get { return fdB_NE4; }
            set { SetPropertyValue<short>("dB_NE4", ref fdB_NE4, value); }
        }
        short fdB_NE5;
        public short dB_NE5 {
            get { return fdB_NE5; }
            set { SetPropertyValue<short>("dB_NE5", ref fdB_NE5, value); }
        }
        Test fParentID;
        /// <summary>
        /// XPO pairs this reference with any collection declared under the same association name
        /// "NEXTReferencesTest", so the name must change on both ends together. The reference is
        /// stored as the Test object's key in a ParentID column and stays null on a new object
        /// until assigned.
        /// </summary>
        [Association("NEXTReferencesTest")]
        public Test ParentID {
            get { return fParentID; }
            // Setting ParentID to null is allowed and clears the link; the NEXT row itself
            // remains.
            set { SetPropertyValue<Test>("ParentID", ref fParentID, value); }
        }
        /// <summary>
        /// dB_NE6 sits after ParentID but belongs with dB_NE1 through dB_NE5; declaration order has
        /// no effect on XPO's mapping, so moving it changes nothing in storage.
        /// </summary>
        short fdB_NE6;
        public short dB_NE6
        {
            get { return fdB_NE6; }
            set { SetPropertyValue<short>("dB_NE6", ref fdB_NE6, value); }
        }
        /// <summary>
        /// The Limit_NE values are stored independently of the dB_NE values; nothing in this class
        /// compares one against the other, and all six start at 0 on a new object.
        /// </summary>
        short fLimit_NE1;
        public short Limit_NE1
        {
            get { return fLimit_NE1; }
            set { SetPropertyValue<short>("Limit_NE1", ref fLimit_NE1, value); }
        }
        short fLimit_NE2;
        public short Limit_NE2
        {
            get { return fLimit_NE2; }
            set { SetPropertyValue<short>("Limit_NE2", ref fLimit_NE2, value); }
        }
        short fLimit_NE3;
        public short Limit_NE3
        {
            get { return fLimit_NE3; }
            set { SetPropertyValue<short>("Limit_NE3", ref fLimit_NE3, value); }
        }
        short fLimit_NE4;
        public short Limit_NE4
        {
            get { return fLimit_NE4; }
            set { SetPropertyValue<short>("Limit_NE4", ref fLimit_NE4, value); }
        }
        short fLimit_NE5;
        public short Limit_NE5
        {
            get { return fLimit_NE5; }
            set { SetPropertyValue<short>("Limit_NE5", ref fLimit_NE5, value); }
        }
        short fLimit_NE6;
        public short Limit_NE6
        {
            get { return fLimit_NE6; }
            set { SetPropertyValue<short>("Limit_NE6", ref fLimit_NE6, value); }
        }
        /// <summary>
        /// Freq_NE1 through Freq_NE6 are plain stored shorts with no validation, so negative values
        /// are accepted as readily as positive ones.
        /// </summary>
        short fFreq_NE1;
        public short Freq_NE1
        {
            get { return fFreq_NE1; }
            set { SetPropertyValue<short>("Freq_NE1", ref fFreq_NE1, value); }
        }
        short fFreq_NE2;
        public short Freq_NE2
        {
            get { return fFreq_NE2; }
            set { SetPropertyValue<short>("Freq_NE2", ref fFreq_NE2, value); }
        }
        short fFreq_NE3;
        public short Freq_NE3
        {
            get { return fFreq_NE3; }
            set { SetPropertyValue<short>("Freq_NE3", ref fFreq_NE3, value); }
        }
        short fFreq_NE4;
        public short Freq_NE4
        {
            get { return fFreq_NE4; }
            set { SetPropertyValue<short>("Freq_NE4", ref fFreq_NE4, value); }
        }
        short fFreq_NE5;
        public short Freq_NE5
        {
            get { return fFreq_NE5; }
            set { SetPropertyValue<short>("Freq_NE5", ref fFreq_NE5, value); }
        }
        short fFreq_NE6;
        public short Freq_NE6
        {
            get { return fFreq_NE6; }
            set { SetPropertyValue<short>("Freq_NE6", ref fFreq_NE6, value); }
        }
        /// <summary>
        /// WorstCase_NE1 through WorstCase_NE6 are not derived here from the dB_NE values; whatever
        /// fills them must set each one explicitly, or it stays 0.
        /// </summary>
        short fWorstCase_NE1;
        public short WorstCase_NE1
        {
            get { return fWorstCase_NE1; }
            set { SetPropertyValue<short>("WorstCase_NE1", ref fWorstCase_NE1, value); }
        }
        short fWorstCase_NE2;
        public short WorstCase_NE2
        {
            get { return fWorstCase_NE2; }
            set { SetPropertyValue<short>("WorstCase_NE2", ref fWorstCase_NE2, value); }
        }
        short fWorstCase_NE3;
        public short WorstCase_NE3
        {
            get { return fWorstCase_NE3; }
            set { SetPropertyValue<short>("WorstCase_NE3", ref fWorstCase_NE3, value); }
        }
        short fWorstCase_NE4;
        public short WorstCase_NE4
        {
            get { return fWorstCase_NE4; }
            set { SetPropertyValue<short>("WorstCase_NE4", ref fWorstCase_NE4, value); }
        }
        short fWorstCase_NE5;
        public short WorstCase_NE5
        {
            get { return fWorstCase_NE5; }
            set { SetPropertyValue<short>("WorstCase_NE5", ref fWorstCase_NE5, value); }
        }
        short fWorstCase_NE6;
        public short WorstCase_NE6
        {
            get { return fWorstCase_NE6; }
            set { SetPropertyValue<short>("WorstCase_NE6", ref fWorstCase_NE6, value); }
        }
        /// <summary>
        /// WorstCaseFreq_NE values are independent columns too; keeping them consistent with
        /// WorstCase_NE is left to the code that assigns them.
        /// </summary>
        short fWorstCaseFreq_NE1;
        public short WorstCaseFreq_NE1
        {
            get { return fWorstCaseFreq_NE1; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE1", ref fWorstCaseFreq_NE1, value); }
        }
        short fWorstCaseFreq_NE2;
        public short WorstCaseFreq_NE2
        {
            get { return fWorstCaseFreq_NE2; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE2", ref fWorstCaseFreq_NE2, value); }
        }
        short fWorstCaseFreq_NE3;
        public short WorstCaseFreq_NE3
        {
            get { return fWorstCaseFreq_NE3; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE3", ref fWorstCaseFreq_NE3, value); }
        }
        short fWorstCaseFreq_NE4;
        public short WorstCaseFreq_NE4
        {
            get { return fWorstCaseFreq_NE4; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE4", ref fWorstCaseFreq_NE4, value); }
        }
        short fWorstCaseFreq_NE5;
        public short WorstCaseFreq_NE5
        {
            get { return fWorstCaseFreq_NE5; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE5", ref fWorstCaseFreq_NE5, value); }
        }
        short fWorstCaseFreq_NE6;
        public short WorstCaseFreq_NE6
        {
            get { return fWorstCaseFreq_NE6; }
            set { SetPropertyValue<short>("WorstCaseFreq_NE6", ref fWorstCaseFreq_NE6, value); }
        }
        /// <summary>
        /// WorstCaseLimit_NE1 through WorstCaseLimit_NE6 end the six-member NE groups; a new
        /// property added here becomes a new column, created only when the data layer's
        /// AutoCreateOption allows schema changes.
        /// </summary>
        short fWorstCaseLimit_NE1;
        public short WorstCaseLimit_NE1
        {
            get { return fWorstCaseLimit_NE1; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE1", ref fWorstCaseLimit_NE1, value); }
        }
        short fWorstCaseLimit_NE2;
        public short WorstCaseLimit_NE2
        {
            get { return fWorstCaseLimit_NE2; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE2", ref fWorstCaseLimit_NE2, value); }
        }
        short fWorstCaseLimit_NE3;
        public short WorstCaseLimit_NE3
        {
            get { return fWorstCaseLimit_NE3; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE3", ref fWorstCaseLimit_NE3, value); }
        }
        short fWorstCaseLimit_NE4;
        public short WorstCaseLimit_NE4
        {
            get { return fWorstCaseLimit_NE4; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE4", ref fWorstCaseLimit_NE4, value); }
        }
        short fWorstCaseLimit_NE5;
        public short WorstCaseLimit_NE5
        {
            get { return fWorstCaseLimit_NE5; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE5", ref fWorstCaseLimit_NE5, value); }
        }
        short fWorstCaseLimit_NE6;
        public short WorstCaseLimit_NE6
        {
            get { return fWorstCaseLimit_NE6; }
            set { SetPropertyValue<short>("WorstCaseLimit_NE6", ref fWorstCaseLimit_NE6, value); }
        }
        short fPass_NE;
        /// <summary>
        /// Pass_NE is a short rather than a bool, so the column accepts any value from -32768 to
        /// 32767; nothing here limits it to 0 and 1.
        /// </summary>
        public short Pass_NE
        {
            get { return fPass_NE; }
            set { SetPropertyValue<short>("Pass_NE", ref fPass_NE, value); }
        }
        short fMarginal_NE;
        /// <summary>
        /// Marginal_NE, like Pass_NE, is set directly and not computed from the numbered values.
        /// </summary>
        public short Marginal_NE
        {
            get { return fMarginal_NE; }
            set { SetPropertyValue<short>("Marginal_NE", ref fMarginal_NE, value); }
        }
        short ffourDB_NE;
        /// <summary>
        /// The property is named fourDB_NE, so its backing field takes the usual f prefix and
        /// becomes ffourDB_NE; the string passed to SetPropertyValue must stay "fourDB_NE", not the
        /// field name.
        /// </summary>
        public short fourDB_NE
        {
            get { return ffourDB_NE; }
            set { SetPropertyValue<short>("fourDB_NE", ref ffourDB_NE ,value); }
        }
        short fdB_FE1;
        /// <summary>
        /// The FE block from here down mirrors the NE block member for member: six each of dB,
        /// Limit, Freq, WorstCase, WorstCaseFreq and WorstCaseLimit, then Pass, Marginal and
        /// fourDB, giving 39 short columns per side.
        /// </summary>
        public short dB_FE1
        {
            get { return fdB_FE1; }
            set { SetPropertyValue<short>("dB_FE1", ref fdB_FE1, value); }
        }
        short fdB_FE2;
        public short dB_FE2
        {
            get { return fdB_FE2; }
            set { SetPropertyValue<short>("dB_FE2", ref fdB_FE2, value); }
        }
        short fdB_FE3;
        public short dB_FE3
        {
            get { return fdB_FE3; }
            set { SetPropertyValue<short>("dB_FE3", ref fdB_FE3, value); }
        }
        short fdB_FE4;
        public short dB_FE4
        {
            get { return fdB_FE4; }
            set { SetPropertyValue<short>("dB_FE4", ref fdB_FE4, value); }
        }
        short fdB_FE5;
        public short dB_FE5
        {
            get { return fdB_FE5; }
            set { SetPropertyValue<short>("dB_FE5", ref fdB_FE5, value); }
        }
        short fdB_FE6;
        public short dB_FE6
        {
            get { return fdB_FE6; }
            set { SetPropertyValue<short>("dB_FE6", ref fdB_FE6, value); }
        }
        short fLimit_FE1;
        /// <summary>
        /// Limit_FE values, like their NE counterparts, are never compared with dB_FE here.
        /// </summary>
        public short Limit_FE1
        {
            get { return fLimit_FE1; }
            set { SetPropertyValue<short>("Limit_FE1", ref fLimit_FE1, value); }
        }
        short fLimit_FE2;
        public short Limit_FE2
        {
            get { return fLimit_FE2; }
            set { SetPropertyValue<short>("Limit_FE2", ref fLimit_FE2, value); }
        }
        short fLimit_FE3;
        public short Limit_FE3
        {
            get { return fLimit_FE3; }
            set { SetPropertyValue<short>("Limit_FE3", ref fLimit_FE3, value); }
        }
        short fLimit_FE4;
        public short Limit_FE4
        {
            get { return fLimit_FE4; }
            set { SetPropertyValue<short>("Limit_FE4", ref fLimit_FE4, value); }
        }
        short fLimit_FE5;
        public short Limit_FE5
        {
            get { return fLimit_FE5; }
            set { SetPropertyValue<short>("Limit_FE5", ref fLimit_FE5, value); }
        }
        short fLimit_FE6;
        public short Limit_FE6
        {
            get { return fLimit_FE6; }
            set { SetPropertyValue<short>("Limit_FE6", ref fLimit_FE6, value); }
        }
        short fFreq_FE1;
        /// <summary>
        /// Freq_FE1 through Freq_FE6 start at 0 on a new object, the same as every other short
        /// property in the class.
        /// </summary>
        public short Freq_FE1
        {
            get { return fFreq_FE1; }
            set { SetPropertyValue<short>("Freq_FE1", ref fFreq_FE1, value); }
        }
        short fFreq_FE2;
        public short Freq_FE2
        {
            get { return fFreq_FE2; }
            set { SetPropertyValue<short>("Freq_FE2", ref fFreq_FE2, value); }
        }
        short fFreq_FE3;
        public short Freq_FE3
        {
            get { return fFreq_FE3; }
            set { SetPropertyValue<short>("Freq_FE3", ref fFreq_FE3, value); }
        }
        short fFreq_FE4;
        public short Freq_FE4
        {
            get { return fFreq_FE4; }
            set { SetPropertyValue<short>("Freq_FE4", ref fFreq_FE4, value); }
        }
        short fFreq_FE5;
        public short Freq_FE5
        {
            get { return fFreq_FE5; }
            set { SetPropertyValue<short>("Freq_FE5", ref fFreq_FE5, value); }
        }
        short fFreq_FE6;
        public short Freq_FE6
        {
            get { return fFreq_FE6; }
            set { SetPropertyValue<short>("Freq_FE6", ref fFreq_FE6, value); }
        }
        short fWorstCase_FE1;
        /// <summary>
        /// WorstCase_FE values are stored as given; no minimum or maximum over dB_FE1 through
        /// dB_FE6 is taken here.
        /// </summary>
        public short WorstCase_FE1
        {
            get { return fWorstCase_FE1; }
            set { SetPropertyValue<short>("WorstCase_FE1", ref fWorstCase_FE1, value); }
        }
        short fWorstCase_FE2;
        public short WorstCase_FE2
        {
            get { return fWorstCase_FE2; }
            set { SetPropertyValue<short>("WorstCase_FE2", ref fWorstCase_FE2, value); }
        }
        short fWorstCase_FE3;
        public short WorstCase_FE3
        {
            get { return fWorstCase_FE3; }
            set { SetPropertyValue<short>("WorstCase_FE3", ref fWorstCase_FE3, value); }
        }
        short fWorstCase_FE4;
        public short WorstCase_FE4
        {
            get { return fWorstCase_FE4; }
            set { SetPropertyValue<short>("WorstCase_FE4", ref fWorstCase_FE4, value); }
        }
        short fWorstCase_FE5;
        public short WorstCase_FE5
        {
            get { return fWorstCase_FE5; }
            set { SetPropertyValue<short>("WorstCase_FE5", ref fWorstCase_FE5, value); }
        }
        short fWorstCase_FE6;
        public short WorstCase_FE6
        {
            get { return fWorstCase_FE6; }
            set { SetPropertyValue<short>("WorstCase_FE6", ref fWorstCase_FE6, value); }
        }
        short fWorstCaseFreq_FE1;
        /// <summary>
        /// Changing any of these values only marks the object modified; the row is written when the
        /// object is saved or its unit of work commits.
        /// </summary>
        public short WorstCaseFreq_FE1
        {
            get { return fWorstCaseFreq_FE1; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE1", ref fWorstCaseFreq_FE1, value); }
        }
        short fWorstCaseFreq_FE2;
        public short WorstCaseFreq_FE2
        {
            get { return fWorstCaseFreq_FE2; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE2", ref fWorstCaseFreq_FE2, value); }
        }
        short fWorstCaseFreq_FE3;
        public short WorstCaseFreq_FE3
        {
            get { return fWorstCaseFreq_FE3; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE3", ref fWorstCaseFreq_FE3, value); }
        }
        short fWorstCaseFreq_FE4;
        public short WorstCaseFreq_FE4
        {
            get { return fWorstCaseFreq_FE4; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE4", ref fWorstCaseFreq_FE4, value); }
        }
        short fWorstCaseFreq_FE5;
        public short WorstCaseFreq_FE5
        {
            get { return fWorstCaseFreq_FE5; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE5", ref fWorstCaseFreq_FE5, value); }
        }
        short fWorstCaseFreq_FE6;
        public short WorstCaseFreq_FE6
        {
            get { return fWorstCaseFreq_FE6; }
            set { SetPropertyValue<short>("WorstCaseFreq_FE6", ref fWorstCaseFreq_FE6, value); }
        }
        short fWorstCaseLimit_FE1;
        /// <summary>
        /// WorstCaseLimit_FE1 through WorstCaseLimit_FE6 end the FE numbered groups, matching
        /// WorstCaseLimit_NE1 through WorstCaseLimit_NE6.
        /// </summary>
        public short WorstCaseLimit_FE1
        {
            get { return fWorstCaseLimit_FE1; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE1", ref fWorstCaseLimit_FE1, value); }
        }
        short fWorstCaseLimit_FE2;
        public short WorstCaseLimit_FE2
        {
            get { return fWorstCaseLimit_FE2; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE2", ref fWorstCaseLimit_FE2, value); }
        }
        short fWorstCaseLimit_FE3;
        public short WorstCaseLimit_FE3
        {
            get { return fWorstCaseLimit_FE3; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE3", ref fWorstCaseLimit_FE3, value); }
        }
        short fWorstCaseLimit_FE4;
        public short WorstCaseLimit_FE4
        {
            get { return fWorstCaseLimit_FE4; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE4", ref fWorstCaseLimit_FE4, value); }
        }
        short fWorstCaseLimit_FE5;
        public short WorstCaseLimit_FE5
        {
            get { return fWorstCaseLimit_FE5; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE5", ref fWorstCaseLimit_FE5, value); }
        }
        short fWorstCaseLimit_FE6;
        public short WorstCaseLimit_FE6
        {
            get { return fWorstCaseLimit_FE6; }
            set { SetPropertyValue<short>("WorstCaseLimit_FE6", ref fWorstCaseLimit_FE6, value); }
        }
        short fPass_FE;
        /// <summary>
        /// Pass_FE, like Pass_NE, is a short with no range check.
        /// </summary>
        public short Pass_FE
        {
            get { return fPass_FE; }
            set { SetPropertyValue<short>("Pass_FE", ref fPass_FE, value); }
        }
        short fMarginal_FE;
        public short Marginal_FE
        {
            get { return fMarginal_FE; }
            set { SetPropertyValue<short>("Marginal_FE", ref fMarginal_FE, value); }
        }
        short ffourDB_FE;
        /// <summary>
        /// Same naming pattern as fourDB_NE: field ffourDB_FE, property and column fourDB_FE.
        /// </summary>
        public short fourDB_FE
        {
            get { return ffourDB_FE; }
            set { SetPropertyValue<short>("fourDB_FE", ref ffourDB_FE, value); }
        }

        /// <summary>
        /// XPO calls this constructor with the session that loads or creates the object, binding
        /// each NEXT to one Session; there is no parameterless constructor, so creating one needs a
        /// Session argument.
        /// </summary>
        public NEXT(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for objects newly created in code, not for ones loaded from
        /// the database, so default values for a new row belong here; it only calls the base
        /// method, leaving every short at 0 and ParentID null.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
